// Plain stand-in for System.Speech (Windows speech, absent under Mono): only the members the
// program calls. SpeechSynthesizer speaks through Debian's espeak-ng; the Windows voice names map
// to an espeak-ng voice of the same gender. Where the "speechWaveFolder" setting names a folder
// (a machine with no sound device), each utterance is written there as a .wav file instead.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer : IDisposable
    {
        string voice = "en-us";

        public void SelectVoice(string name)
        {
            string n = (name ?? "").ToLower();
            voice = n.Contains("zira") ? "en-us+f3" : n.Contains("david") ? "en-us+m3" : "en-us";
        }

        /// <summary>Starts speaking and returns at once; the espeak-ng process is returned.</summary>
        public Process SpeakAsync(string textToSpeak)
        {
            string args = "-v " + voice;
            string folder = ConfigurationManager.AppSettings["speechWaveFolder"];
            if (!string.IsNullOrWhiteSpace(folder))
            {
                Directory.CreateDirectory(folder);
                args += " -w \"" + Path.Combine(folder, DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".wav") + "\"";
            }
            var info = new ProcessStartInfo("espeak-ng", args + " --stdin") { UseShellExecute = false, RedirectStandardInput = true };
            var p = Process.Start(info);
            p.StandardInput.Write(textToSpeak ?? "");
            p.StandardInput.Close();
            return p;
        }

        public void Dispose() { }
    }
}

namespace System.Speech.Recognition
{
    public class SpeechRecognitionEngine
    {
    }
}
