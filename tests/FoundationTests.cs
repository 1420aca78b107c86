/*
 * Checks small pieces the game rests on by calling them directly: translation lookup by language
 * with a Korean fallback, Qryptor encryption, text compression, turning script lines into command
 * objects, the cinematic-graphic bundle name and the 12-hour format of an email's last reply time.
 * Only the translation test changes shared state, the chosen language, and it loads the Korean
 * text before its last check.
 */
using System;
using Mystic.Archive;
using Mystic.Chat.Command;
using Mystic.Chat.Command.Fiddler;
using Mystic.Chat.Command.Foundation;
using Mystic.ChatroomList;
using Mystic.Localization;
using Mystic.Qrypt;
using UnityEngine;
using Xunit;

namespace Mystic.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void TranslationLooksUpThePlayersLanguageAndFallsBackToKorean()
        {
            Locality.SetLanguage(Mystic.Config.Constants.LOCALE.ENGLISH);
            Assert.Equal("OK", Translation.Get("general.confirm"));
            // An entry the English file lacks shows the Korean text the code passes in.
            Assert.StartsWith("세이브하지", Translation.Get("general.terms_text"));
            // An unknown key gives an empty string, not the key itself.
            Assert.Equal(string.Empty, Translation.Get("no.such.key"));

            Locality.SetLanguage(Mystic.Config.Constants.LOCALE.KOREAN);
            // After switching, the language's text is loaded and the dictionary rebuilt, so that
            // Get reads the Korean entries.
            TextManager.LoadLanguage(Locality.GetLanguage());
            Translation.UpdateDictionary();
            Assert.Equal("확인", Translation.Get("general.confirm"));
        }

        [Fact]
        public void QryptorDecryptsWhatItEncrypted()
        {
            var qryptor = new Qryptor();
            string cipher = qryptor.Encrypt("pass word 비밀");
            // Decrypt takes the cipher and the IV joined by ';', so a fresh Qryptor can read what
            // another one encrypted.
            Assert.Equal("pass word 비밀", new Qryptor().Decrypt(cipher + ";" + qryptor.IV));
            // Without the IV part, Decrypt throws IndexOutOfRangeException.
            Assert.Throws<IndexOutOfRangeException>(() => new Qryptor().Decrypt(cipher));
        }

        [Fact]
        public void TextCompressionRoundTripsAndRefusesNonBase64()
        {
            string text = "00001:s;안녕하세요 [Bgm; op]\n";
            string packed = TextCompression.Compress(text);
            Assert.Equal(text, TextCompression.Decompress(packed));
            Assert.Throws<FormatException>(() => TextCompression.Decompress("not base64!"));
        }

        [Fact]
        public void ResolverTurnsScriptLinesIntoCommands()
        {
            string line = "p_new_000101:[Bgm; op]";
            // The uid is cut from the front of the line through ref, leaving "[Bgm; op]" for
            // Resolve; Trim drops any spaces around the uid.
            string uid = Basic.ExtractUidFromLine(ref line).Trim();
            Assert.Equal("p_new_000101", uid);
            Assert.IsType<Bgm>(Resolver.Resolve(line, uid));
            Assert.IsType<Select>(Resolver.Resolve("Select01; Hello", "u1"));
            Assert.IsType<SelectEnd>(Resolver.Resolve("SelectEnd", "u2"));
            Assert.IsType<Empty>(Resolver.Resolve("// a comment", "u3"));
            // Only the first ';' splits: "s ; Hello; there" gives the trimmed speaker "s" and the
            // text "Hello; there" with its later ';' kept.
            Assert.Equal(new[] { "s", "Hello; there" }, Basic.ParseSpeakerAndText("s ; Hello; there"));
        }

        [Fact]
        public void CgBundleNameAddsTheImageSuffixWithOrWithoutANumericSection()
        {
            Assert.Equal("Texture/CinematicGraphic/p_1_img", Chatroom.GetCgBundleName("p", "1", true));
            // An empty section drops its segment, giving p_img rather than p__img.
            Assert.Equal("Texture/CinematicGraphic/p_img", Chatroom.GetCgBundleName("p", "", true));
        }

        [Fact]
        public void EmailReplyTimeShowsNoonAsPmAndMidnightAsTwelveAm()
        {
            var email = new Cloud.Save.Email { LastRepliedAt = TimeZone.RealTime.ParseDateToString(new DateTime(2026, 3, 7, 12, 5, 0)) };
            // 12:05 shows as 12:05 pm and 00:05 as 12:05 am, so the hour 0 is written as 12.
            Assert.Equal("[Date] 03/07   [Time] 12:05 pm", email.GetNiceLastReplyTime());
            email.LastRepliedAt = TimeZone.RealTime.ParseDateToString(new DateTime(2026, 3, 7, 0, 5, 0));
            Assert.Equal("[Date] 03/07   [Time] 12:05 am", email.GetNiceLastReplyTime());
        }
    }
}
