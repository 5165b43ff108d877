using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;

namespace NorveNex.Tests
{
    /// <summary>
    /// Sits between the program and the stand-in speech service (the tests' configuration points
    /// SpeechServicesURL and VoiceHubURL here): it keeps each request's path and query and passes
    /// the request on.
    /// </summary>
    public static class SpeechRecorder
    {
        public static readonly List<string> Requests = new List<string>();

        static SpeechRecorder()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8096/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    lock (Requests)
                    {
                        Requests.Add(context.Request.RawUrl);
                    }
                    byte[] audio = new WebClient().DownloadData("http://127.0.0.1:8095" + context.Request.RawUrl);
                    context.Response.OutputStream.Write(audio, 0, audio.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public static string Last()
        {
            lock (Requests)
            {
                return Requests.Count == 0 ? null : Requests[Requests.Count - 1];
            }
        }

        /// <summary>
        /// A spoken English sentence as the microphone stand-in reads it: 16 kHz 16-bit mono WAV.
        /// </summary>
        public static string SpokenSentence()
        {
            string voice = Path.Combine(Path.GetTempPath(), "norvenex-voice.wav");
            string wav = Path.Combine(Path.GetTempPath(), "norvenex-mic.wav");
            Process.Start("espeak-ng", "-s 140 -w " + voice + " \"hello world this is a test\"").WaitForExit();
            Process.Start("sox", voice + " -r 16000 -b 16 -c 1 " + wav).WaitForExit();
            return wav;
        }
    }
}
