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

        /// <summary>
        /// Requests whose path starts with this are answered 503, as by a service that is down.
        /// </summary>
        public static string Refuse;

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
                    // A caller that has gone away costs its answer, not the recorder.
                    try
                    {
                        lock (Requests)
                        {
                            Requests.Add(context.Request.RawUrl);
                        }
                        if (Refuse != null && context.Request.RawUrl.StartsWith(Refuse))
                        {
                            context.Response.StatusCode = 503;
                            context.Response.Close();
                            continue;
                        }
                        // The usage counter is answered here: passed on, it would wait for a third
                        // connection to the service while the program's dictation holds two.
                        byte[] audio = context.Request.RawUrl.StartsWith("/incrementasr") ? new byte[0]
                            : new WebClient().DownloadData("http://127.0.0.1:8095" + context.Request.RawUrl);
                        context.Response.OutputStream.Write(audio, 0, audio.Length);
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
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
