// Stand-in for NAudio.Lame, which no registry serves: LameMP3FileWriter takes the PCM written to
// it and, when disposed, hands it on as a WAV file to Debian's lame, which leaves the MP3 file with
// its ID3 tags.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using NAudio.Wave;

namespace NAudio.Lame
{
    public class ID3TagData
    {
        public string Title;
        public string Artist;
        public string Album;
        public string Year;
        public string Comment;
        public string Genre;
        public string Subtitle;
    }

    public class LameMP3FileWriter : Stream
    {
        /// <summary>
        /// The ID3v1 genres, by number.
        /// </summary>
        public static readonly Dictionary<int, string> Genres = new Dictionary<int, string>();

        static LameMP3FileWriter()
        {
            string[] names = ("Blues,Classic Rock,Country,Dance,Disco,Funk,Grunge,Hip-Hop,Jazz,Metal,New Age,Oldies,Other,Pop,R&B,Rap,Reggae,Rock,"
                + "Techno,Industrial,Alternative,Ska,Death Metal,Pranks,Soundtrack,Euro-Techno,Ambient,Trip-Hop,Vocal,Jazz+Funk,Fusion,Trance,"
                + "Classical,Instrumental,Acid,House,Game,Sound Clip,Gospel,Noise,AlternRock,Bass,Soul,Punk,Space,Meditative,Instrumental Pop,"
                + "Instrumental Rock,Ethnic,Gothic,Darkwave,Techno-Industrial,Electronic,Pop-Folk,Eurodance,Dream,Southern Rock,Comedy,Cult,"
                + "Gangsta,Top 40,Christian Rap,Pop/Funk,Jungle,Native American,Cabaret,New Wave,Psychadelic,Rave,Showtunes,Trailer,Lo-Fi,"
                + "Tribal,Acid Punk,Acid Jazz,Polka,Retro,Musical,Rock & Roll,Hard Rock").Split(',');
            for (int i = 0; i < names.Length; i++) Genres[i] = names[i];
        }

        readonly string _path;
        readonly WaveFormat _format;
        readonly int _bitRate;
        readonly ID3TagData _tag;
        readonly MemoryStream _pcm = new MemoryStream();
        bool _done;

        public LameMP3FileWriter(string outFileName, WaveFormat format, int bitRate, ID3TagData id3 = null)
        {
            _path = outFileName;
            _format = format;
            _bitRate = bitRate;
            _tag = id3;
        }

        public override void Write(byte[] buffer, int offset, int count) => _pcm.Write(buffer, offset, count);

        public override void Flush()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !_done)
            {
                _done = true;
                Encode();
            }
            base.Dispose(disposing);
        }

        void Encode()
        {
            string wav = Path.GetTempFileName();
            using (var w = new WaveFileWriter(wav, _format))
            {
                _pcm.Position = 0;
                _pcm.CopyTo(w);
            }
            var args = new List<string> { "--quiet", "-b", _bitRate.ToString(CultureInfo.InvariantCulture) };
            if (_tag != null)
            {
                AddTag(args, "--tt", _tag.Title);
                AddTag(args, "--ta", _tag.Artist);
                AddTag(args, "--tl", _tag.Album);
                AddTag(args, "--ty", _tag.Year);
                AddTag(args, "--tc", _tag.Comment);
                AddTag(args, "--tg", _tag.Genre);
                if (!string.IsNullOrEmpty(_tag.Subtitle)) AddTag(args, "--tv", "TIT3=" + _tag.Subtitle);
            }
            args.Add(wav);
            args.Add(_path);
            var psi = new ProcessStartInfo("lame", string.Join(" ", args.ConvertAll(Quote))) { UseShellExecute = false, CreateNoWindow = true };
            using (var p = Process.Start(psi))
            {
                p.WaitForExit();
                File.Delete(wav);
                if (p.ExitCode != 0) throw new IOException("lame failed to write " + _path);
            }
        }

        static void AddTag(List<string> args, string option, string value)
        {
            if (string.IsNullOrEmpty(value)) return;
            args.Add(option);
            args.Add(value);
        }

        static string Quote(string s) => "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";

        public override bool CanRead => false;
        public override bool CanSeek => false;
        public override bool CanWrite => !_done;
        public override long Length => _pcm.Length;
        public override long Position { get => _pcm.Length; set => throw new NotSupportedException(); }
        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
    }
}
