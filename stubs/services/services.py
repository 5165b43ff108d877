#!/usr/bin/env python3
# Stand-in for the web services the chat client calls and that cannot be
# reached here (part of stubs/): Google translation (v2 REST), the
# text-to-speech services (/speak, /text2wav.php, /v2/Http.svc/Speak,
# /translate_tts), the dictation service with its usage counter
# (/NMDPAsrCmdServlet/dictation, /incrementasr) and the video-call page (/video).
# Point the scheme-and-host part of each URL at this server and keep the rest.
#
# Start:  python3 stubs/services/services.py PORT     (binds 127.0.0.1 only)
#
# The real work is done by Debian packages:
#   apertium, apertium-eng-spa      translation and language detection (en, es)
#   espeak-ng                       speech synthesis (WAV)
#   sox, libsox-fmt-mp3             PCM -> WAV for dictation, WAV -> MP3
#   pocketsphinx, pocketsphinx-en-us  speech recognition (English)
import html
import json
import os
import re
import subprocess
import sys
import tempfile
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

APERTIUM = {"en": "eng", "es": "spa"}  # Google code -> apertium code
# Google/Microsoft language codes -> espeak-ng languages
ESPEAK = {"en": "en", "es": "es", "fr": "fr", "de": "de", "it": "it", "pl": "pl",
          "pt": "pt", "ru": "ru", "ja": "ja", "zh-cn": "cmn", "ko": "ko", "ko-kr": "ko",
          "nl": "nl", "no": "nb", "sv": "sv", "da": "da", "fi": "fi", "ca": "ca",
          "ar": "ar", "vi": "vi"}
# text2wav.php language names -> espeak-ng languages
ESPEAK_BY_NAME = {"English": "en", "French": "fr", "German": "de", "Spanish": "es",
                  "SpanishAm": "es-419", "Italian": "it", "Polish": "pl",
                  "Portuguese": "pt", "Russian": "ru"}
FEMALE_VOICES = {"Florence", "Katrin", "Carmen", "Paola", "Zosia", "Fernanda", "Olga"}
ASR_LANGS = {"en_us", "en_gb", "en_au"}
ASR_MODEL = "/usr/share/pocketsphinx/model/en-us/"

asr_count = 0
asr_lock = threading.Lock()

VIDEO_PAGE = """<!DOCTYPE html>
<html><head><meta charset="utf-8"><title>Video call: {me} and {you}</title>
<style>#lightbox {{ display: none; position: fixed; top: 0; left: 0; right: 0; bottom: 0;
background: rgba(0,0,0,.6); color: #fff; text-align: center; padding-top: 20%; }}</style>
<script>
function lightbox(show) {{
  document.getElementById('lightbox').style.display = show ? 'block' : 'none';
  return false;
}}
</script></head>
<body>
<h1>Video call between {me} and {you}</h1>
<a href="#" id="lightboxstart" onclick="return lightbox(true)">Show</a>
<div id="lightbox">Listening... <a href="#" id="lightboxclose" onclick="return lightbox(false)">Close</a></div>
<div id="msgpanel"></div>
</body></html>
"""


def run(cmd, data=b""):
    return subprocess.run(cmd, input=data, capture_output=True, check=True).stdout


def apertium(src, tgt, text, mark_unknown=False):
    mode = APERTIUM[src] + "-" + APERTIUM[tgt]
    args = ["apertium", mode] if mark_unknown else ["apertium", "-u", mode]
    return run(args, text.encode()).decode().rstrip("\n")


def detect(text):
    """Pick the language whose outgoing apertium mode leaves fewest unknown (*) words."""
    unknown = {lang: len(re.findall(r"\*\w", apertium(lang, other, text, True)))
               for lang, other in (("en", "es"), ("es", "en"))}
    best = min(unknown, key=lambda lang: (unknown[lang], lang != "en"))
    confidence = 1 - unknown[best] / max(len(text.split()), 1)
    return best, round(max(confidence, 0.0), 2)


def speak(text, lang, female=None, mp3=False):
    """Synthesise text with espeak-ng; return (body, content type)."""
    voice = lang + {None: "", True: "+f3", False: "+m3"}[female]
    with tempfile.TemporaryDirectory() as tmp:
        wav = os.path.join(tmp, "speech.wav")
        run(["espeak-ng", "-v", voice, "-w", wav], text.encode())
        if mp3:
            try:
                return run(["sox", wav, "-t", "mp3", "-"]), "audio/mpeg"
            except subprocess.CalledProcessError:
                pass  # sox without mp3 support (libsox-fmt-mp3): answer WAV
        with open(wav, "rb") as f:
            return f.read(), "audio/wav"


def recognise(pcm):
    """Recognise raw 16 kHz 16-bit mono little-endian PCM; return one line of text."""
    with tempfile.TemporaryDirectory() as tmp:
        wav = os.path.join(tmp, "dictation.wav")
        run(["sox", "-t", "raw", "-r", "16000", "-b", "16", "-c", "1", "-e", "signed-integer",
             "-L", "-", wav], pcm)
        out = run(["pocketsphinx_continuous", "-infile", wav, "-logfn", "/dev/null",
                   "-hmm", ASR_MODEL + "en-us", "-lm", ASR_MODEL + "en-us.lm.bin",
                   "-dict", ASR_MODEL + "cmudict-en-us.dict"])
    return " ".join(out.decode().split())


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # so Expect: 100-continue is answered

    def log_message(self, *args):
        pass

    def reply(self, status, body=b"", ctype="text/plain; charset=utf-8"):
        self.send_response(status)
        if status != 204:
            self.send_header("Content-Type", ctype)
            self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        if status != 204:
            self.wfile.write(body)

    def reply_json(self, status, obj):
        self.reply(status, json.dumps(obj, ensure_ascii=False).encode(),
                   "application/json; charset=utf-8")

    def do_GET(self):
        url = urlsplit(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        try:
            if url.path == "/language/translate/v2":
                self.translate(parse_qs(url.query).get("q", [""]), q.get("target", ""),
                               q.get("source"))
            elif url.path == "/language/translate/v2/detect":
                self.reply_json(200, {"data": {"detections": [
                    [{"language": lang, "isReliable": False, "confidence": conf}]
                    for lang, conf in map(detect, parse_qs(url.query).get("q", [""]))]}})
            elif url.path == "/speak":  # lang=en_m, en_f, ja_f
                lang, _, g = q.get("lang", "").partition("_")
                self.tts(q.get("text", ""), ESPEAK.get(lang), g == "f")
            elif url.path == "/text2wav.php":
                self.tts(q.get("text", ""), ESPEAK_BY_NAME.get(q.get("lang")),
                         q.get("voice") in FEMALE_VOICES)
            elif url.path == "/v2/Http.svc/Speak":
                self.tts(q.get("text", ""), ESPEAK.get(q.get("language", "").lower()))
            elif url.path == "/translate_tts":
                self.tts(q.get("q", ""), ESPEAK.get(q.get("tl", "").lower()), mp3=True)
            elif url.path == "/incrementasr":
                global asr_count
                with asr_lock:
                    asr_count += 1
                    count = asr_count
                self.reply(200, str(count).encode())
            elif url.path == "/video":
                page = VIDEO_PAGE.format(me=html.escape(q.get("me", "")),
                                         you=html.escape(q.get("you", "")))
                self.reply(200, page.encode(), "text/html; charset=utf-8")
            else:
                self.reply(404, b"not found\n")
        except subprocess.CalledProcessError as e:
            self.reply(500, e.stderr or b"tool failed\n")

    def translate(self, texts, target, source):
        langs = [target] + ([source] if source else [])
        bad = [lang for lang in langs if lang not in APERTIUM]
        if bad:
            self.reply_json(400, {"error": {"code": 400, "message":
                                            "Bad language pair: unsupported " + ", ".join(bad)}})
            return
        results = []
        for text in texts:
            src = source or detect(text)[0]
            item = {"translatedText": text if src == target else apertium(src, target, text)}
            if not source:
                item["detectedSourceLanguage"] = src
            results.append(item)
        self.reply_json(200, {"data": {"translations": results}})

    def tts(self, text, lang, female=None, mp3=False):
        if lang is None:
            self.reply(400, b"unsupported language\n")
        else:
            self.reply(200, *speak(text, lang, female, mp3))

    def read_body(self):
        if "chunked" not in self.headers.get("Transfer-Encoding", "").lower():
            return self.rfile.read(int(self.headers.get("Content-Length") or 0))
        body = bytearray()
        while True:
            line = self.rfile.readline()
            size = int(line.split(b";")[0].strip() or b"0", 16)
            if size == 0:
                break
            body += self.rfile.read(size)
            self.rfile.readline()  # CRLF after the chunk
        while self.rfile.readline() not in (b"\r\n", b"\n", b""):
            pass  # trailers
        return bytes(body)

    def do_POST(self):
        if urlsplit(self.path).path != "/NMDPAsrCmdServlet/dictation":
            self.close_connection = True  # the body is left unread
            self.reply(404, b"not found\n")
            return
        pcm = self.read_body()
        lang = self.headers.get("Accept-Language", "").strip().lower()
        try:
            text = recognise(pcm) if lang in ASR_LANGS and pcm else ""
        except subprocess.CalledProcessError as e:
            self.reply(500, e.stderr or b"tool failed\n")
            return
        if text:
            self.reply(200, (text + "\n").encode())
        else:
            self.reply(204)  # no model for the language, or nothing recognised


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
