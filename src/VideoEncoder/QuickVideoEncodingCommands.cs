namespace VideoEncoder
{
    /// <summary>
    /// Video argument presets, placed between the input and the output file. -s sets the frame
    /// size, -r the frame rate, -b:v the video bit rate (or -qscale:v a fixed quantizer), -ab the
    /// audio bit rate, -ar the sample rate in Hz and -ac the channels; every preset includes -y.
    /// 3GP uses only sizes H.263 allows (352x288, 176x144, 128x96). iPod, iPhone and PSP presets
    /// use H.264 baseline or main profile with AAC, as those players require.
    /// </summary>
    public class QuickVideoEncodingCommands
    {
        public QuickVideoEncodingCommands()
        {

        }

        // 3GP: H.263 video, AAC audio.
        public static string THREEGPHighQualityCIF = @"-y -f 3gp -vcodec h263 -s 352x288 -r 15 -b:v 384k -acodec aac -ab 64k -ar 22050 -ac 2";

        public static string THREEGPMediumQualityQCIF = @"-y -f 3gp -vcodec h263 -s 176x144 -r 15 -b:v 192k -acodec aac -ab 48k -ar 22050 -ac 2";

        public static string THREEGPMediumQualityQCIF2 = @"-y -f 3gp -vcodec h263 -s 176x144 -r 15 -b:v 128k -acodec aac -ab 32k -ar 16000 -ac 1";

        public static string THREEGPLowQualitySQCIF = @"-y -f 3gp -vcodec h263 -s 128x96 -r 12 -b:v 64k -acodec aac -ab 24k -ar 16000 -ac 1";

        // FLV: Sorenson Spark video, MP3 audio.
        public static string FLVVeryHighQualitySVGA = @"-y -f flv -vcodec flv -s 800x600 -b:v 1200k -acodec libmp3lame -ab 128k -ar 44100 -ac 2";

        public static string FLVHighQualityVGA = @"-y -f flv -vcodec flv -s 640x480 -b:v 800k -acodec libmp3lame -ab 128k -ar 44100 -ac 2";

        public static string FLVMediumQualityCIF = @"-y -f flv -vcodec flv -s 352x288 -b:v 500k -acodec libmp3lame -ab 96k -ar 44100 -ac 2";

        public static string FLVLowQualityQCIF = @"-y -f flv -vcodec flv -s 176x144 -b:v 200k -acodec libmp3lame -ab 64k -ar 22050 -ac 1";

        // iPhone MP4: 480x320, H.264 baseline, AAC; from very high to normal quality.
        public static string IphoneVideoVH = @"-y -f mp4 -vcodec libx264 -profile:v baseline -level 3.0 -pix_fmt yuv420p -s 480x320 -b:v 1500k -acodec aac -ab 160k -ar 44100 -ac 2 -movflags +faststart";

        public static string IphoneVideoH = @"-y -f mp4 -vcodec libx264 -profile:v baseline -level 3.0 -pix_fmt yuv420p -s 480x320 -b:v 1000k -acodec aac -ab 128k -ar 44100 -ac 2 -movflags +faststart";

        public static string IphoneVideoM = @"-y -f mp4 -vcodec libx264 -profile:v baseline -level 3.0 -pix_fmt yuv420p -s 480x320 -b:v 700k -acodec aac -ab 96k -ar 44100 -ac 2 -movflags +faststart";

        public static string IphoneVideoN = @"-y -f mp4 -vcodec libx264 -profile:v baseline -level 3.0 -pix_fmt yuv420p -s 480x320 -b:v 400k -acodec aac -ab 64k -ar 44100 -ac 2 -movflags +faststart";

        // MP4: H.264, AAC. The QVGA and smaller ones use baseline profile, which iPods play.
        public static string MP4HDHighQualitySVGA = @"-y -f mp4 -vcodec libx264 -profile:v main -pix_fmt yuv420p -s 800x600 -b:v 2000k -acodec aac -ab 192k -ar 44100 -ac 2 -movflags +faststart";

        public static string MP4HighQualityVGA = @"-y -f mp4 -vcodec libx264 -profile:v main -pix_fmt yuv420p -s 640x480 -b:v 1200k -acodec aac -ab 128k -ar 44100 -ac 2 -movflags +faststart";

        public static string MP4MediumQualityCIF = @"-y -f mp4 -vcodec libx264 -profile:v main -pix_fmt yuv420p -s 352x288 -b:v 600k -acodec aac -ab 96k -ar 44100 -ac 2 -movflags +faststart";

        public static string MP4LowQualityQVGA = @"-y -f mp4 -vcodec libx264 -profile:v baseline -level 3.0 -pix_fmt yuv420p -s 320x240 -b:v 400k -acodec aac -ab 96k -ar 44100 -ac 2 -movflags +faststart";

        public static string MP4HDLowQualityQCIF = @"-y -f mp4 -vcodec libx264 -profile:v baseline -level 3.0 -pix_fmt yuv420p -s 176x144 -b:v 200k -acodec aac -ab 64k -ar 44100 -ac 2 -movflags +faststart";

        public static string MP4HDLowQualitySQCIF = @"-y -f mp4 -vcodec libx264 -profile:v baseline -level 3.0 -pix_fmt yuv420p -s 128x96 -b:v 128k -acodec aac -ab 48k -ar 22050 -ac 1 -movflags +faststart";

        // iPod MOV: H.264 baseline, AAC; from 640x480 down to 176x144.
        public static string IpodVideoMov4 = @"-y -f mov -vcodec libx264 -profile:v baseline -level 3.0 -pix_fmt yuv420p -s 640x480 -b:v 1500k -acodec aac -ab 128k -ar 44100 -ac 2";

        public static string IpodVideoMov3 = @"-y -f mov -vcodec libx264 -profile:v baseline -level 3.0 -pix_fmt yuv420p -s 480x360 -b:v 1000k -acodec aac -ab 128k -ar 44100 -ac 2";

        public static string IpodVideoMov2 = @"-y -f mov -vcodec libx264 -profile:v baseline -level 3.0 -pix_fmt yuv420p -s 320x240 -b:v 600k -acodec aac -ab 96k -ar 44100 -ac 2";

        public static string IpodVideoMov1 = @"-y -f mov -vcodec libx264 -profile:v baseline -level 3.0 -pix_fmt yuv420p -s 176x144 -b:v 256k -acodec aac -ab 64k -ar 44100 -ac 2";

        // PSP MP4: H.264 main profile, AAC at 48 kHz. S is stereo, M mono.
        public static string PSPVideo368S = @"-y -f psp -vcodec libx264 -profile:v main -level 3.0 -pix_fmt yuv420p -s 368x208 -r 30000/1001 -b:v 768k -acodec aac -ab 128k -ar 48000 -ac 2";

        public static string PSPVideo320S = @"-y -f psp -vcodec libx264 -profile:v main -level 3.0 -pix_fmt yuv420p -s 320x240 -r 30000/1001 -b:v 768k -acodec aac -ab 128k -ar 48000 -ac 2";

        public static string PSPVideo320M = @"-y -f psp -vcodec libx264 -profile:v main -level 3.0 -pix_fmt yuv420p -s 320x240 -r 30000/1001 -b:v 512k -acodec aac -ab 64k -ar 48000 -ac 1";

        public static string PSPVideo176 = @"-y -f psp -vcodec libx264 -profile:v main -level 3.0 -pix_fmt yuv420p -s 176x144 -r 30000/1001 -b:v 256k -acodec aac -ab 64k -ar 48000 -ac 2";

        // WMV: Windows Media Video 8 and Audio 2 in ASF.
        public static string WMVVeryHighQualitySVGA = @"-y -f asf -vcodec wmv2 -s 800x600 -b:v 1500k -acodec wmav2 -ab 128k -ar 44100 -ac 2";

        public static string WMVHighQualityVGA = @"-y -f asf -vcodec wmv2 -s 640x480 -b:v 1000k -acodec wmav2 -ab 128k -ar 44100 -ac 2";

        public static string WMVMediumQualityCIF = @"-y -f asf -vcodec wmv2 -s 352x288 -b:v 600k -acodec wmav2 -ab 96k -ar 44100 -ac 2";

        public static string WMVLowQualityQVGA = @"-y -f asf -vcodec wmv2 -s 320x240 -b:v 400k -acodec wmav2 -ab 64k -ar 44100 -ac 2";

        // XVid AVI: MPEG-4 part 2 tagged XVID, MP3 audio, 320x240. M2, M3 and M4 use a fixed
        // quantizer of 2, 3 and 4 (lower is better); M uses a 400k bit rate.
        public static string XVidMPEG320M2 = @"-y -f avi -vcodec mpeg4 -vtag XVID -s 320x240 -qscale:v 2 -acodec libmp3lame -ab 128k -ar 44100 -ac 2";

        public static string XVidMPEG320M3 = @"-y -f avi -vcodec mpeg4 -vtag XVID -s 320x240 -qscale:v 3 -acodec libmp3lame -ab 128k -ar 44100 -ac 2";

        public static string XVidMPEG320M4 = @"-y -f avi -vcodec mpeg4 -vtag XVID -s 320x240 -qscale:v 4 -acodec libmp3lame -ab 128k -ar 44100 -ac 2";

        public static string XVidMPEG320M = @"-y -f avi -vcodec mpeg4 -vtag XVID -s 320x240 -b:v 400k -acodec libmp3lame -ab 96k -ar 44100 -ac 2";
    }
}
