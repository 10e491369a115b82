/*
 * Calls the wrapper libraries directly, without Form1, against the StubHosts sites and the local
 * IRC server on port 6667. The tests check what each library returns on a refusal, a missing
 * session or an unreachable host, and that Sifrace text survives a round trip.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using ForumWrapper;
using IRCCli.IRC;
using sifrovani;
using TokyoToshoWrapper;
using TorrentTraderWrapper;
using Xunit;

namespace TalriDex.Tests
{
    /// <summary>
    /// The libraries' rules and error paths, one library after another.
    /// </summary>
    [Collection("stand-ins")]
    public class RuleTests
    {
        /// <summary>
        /// Port 1 on the loopback, where connections are expected to fail.
        /// </summary>
        private const string Unreachable = "http://127.0.0.1:1";
        private readonly StandIns standIns;

        public RuleTests(StandIns standIns)
        {
            this.standIns = standIns;
        }

        [Fact]
        public void ForumWrapGivesNullWithoutASession()
        {
            ForumWrap forum = new ForumWrap();
            string baseURL = StandIns.Base + "forums";
            // A failed login, and topic calls made with an empty cookie collection, all give null.
            // Topic 860 must stay in forum 54.
            Assert.Null(forum.login(baseURL, "releaser", "wrong"));
            Assert.Null(forum.NewTopic(baseURL, 21, "Subject", "Message", new CookieCollection()));
            Assert.Null(forum.MoveTopic(baseURL, 54, 860, 21, new CookieCollection()));
            Assert.Equal(54, standIns.Hosts.Forum.Topics[860].Forum);
        }

        [Fact]
        public void ToshoCutsLongCommentsAndReportsRefusals()
        {
            TokyoToshoWrap tosho = new TokyoToshoWrap();
            string baseURL = StandIns.Base + "tosho";
            // A 200-character comment is stored as 159 characters. Category "99" is refused, which
            // gives false.
            Assert.True(tosho.PostTorrent(baseURL, "http://t/1", new string('c', 200), "", "1"));
            Assert.Equal(new string('c', 159), standIns.Hosts.Tosho.Entries.Last().Comment);
            Assert.False(tosho.PostTorrent(baseURL, "http://t/2", "Comment", "", "99"));
            // The two libraries report an unreachable host differently: Tosho categories come back
            // as null, while tracker categories below come back empty.
            Assert.Null(tosho.getCategories(Unreachable));
        }

        [Fact]
        public void TrackerReportsRefusalsAndUnreachableSites()
        {
            TorrentTraderWrap tracker = new TorrentTraderWrap();
            string baseURL = StandIns.Base + "tracker";
            Assert.Null(tracker.login(baseURL, "releaser", "wrong"));
            CookieContainer session = tracker.login(baseURL, "releaser", "secret123");
            string notTorrent = Path.GetTempFileName();
            // A temp file that is not a torrent brings back the site's message, prefixed "E^".
            Assert.Equal("E^Upload failed: Not a valid .torrent file", tracker.uploadTorrent(baseURL, notTorrent, "Name", "Descr", 1, session));
            Assert.Empty(tracker.getCategories(Unreachable, new CookieContainer()));
        }

        [Fact]
        public void IrcConnectFailsOnUnreachableServerOrNickInUse()
        {
            Assert.False(new IRCConnection().Connect("127.0.0.1", 1, "nobody", "Nobody"));
            // The watcher holds the nick "taken", so a second connection asking for it must fail.
            using (new IrcWatcher("taken"))
                Assert.False(new IRCConnection().Connect("127.0.0.1", 6667, "taken", "Second"));
        }

        [Fact]
        public void IrcDisconnectEndsConnected()
        {
            IRCConnection irc = new IRCConnection();
            Assert.True(irc.Connect("127.0.0.1", 6667, "leaver", "Leaver"));
            // Disconnect must clear Connected even while the ping loop is running.
            irc.PingStart();
            irc.Disconnect("bye");
            Assert.False(irc.Connected);
        }

        [Fact]
        public void SifraceRoundTripsEveryKindOfCharacter()
        {
            string key = Sifrace.generovani_kodu();
            // The second text adds brackets and a non-ASCII letter.
            foreach (string text in new[] { "User Name 1", "a[b]Šc" })
                Assert.Equal(text, Sifrace.desifrace(Sifrace.sifrace(text, key), key));
        }

        [Fact]
        public void SifraceTakesAKeyThatLostItsLeadingZero()
        {
            // Form1 keeps the key as a long, so 0123456780123456 comes back as 15 digits.
            string key = Convert.ToInt64("0123456780123456").ToString();
            // A key of only 15 digits must still round-trip.
            Assert.Equal("user name1", Sifrace.desifrace(Sifrace.sifrace("user name1", key), key));
        }
    }
}
