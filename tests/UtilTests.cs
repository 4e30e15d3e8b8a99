/*
 * Checks Util's parsing and formatting helpers and one failure path, calling each helper on a Util
 * built directly and comparing the result. The assembly attribute turns off parallel runs for the
 * whole test assembly, so tests that touch the static Util.timercke or open windows never overlap.
 */
using System.Text;
using System.Threading;
using TorveLix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorveLix.Tests
{
    // Util's rules that need no database.
    public class UtilTests
    {
        private readonly Util ut = new Util();

        // a server that does not answer: the statement fails instead of throwing from closing no connection
        [Fact]
        public void ExecuteFailsWhenTheDatabaseCannotBeReached()
        {
            // The static flag is saved and restored around the failing call so its value does not
            // leak into later tests.
            bool polling = Util.timercke;
            // Port 1 with a one-second connect timeout makes the connection fail quickly.
            Util down = new Util { strCon = "server=" + Db.Server + ",1;database=torvelix;uid=sa;password=x;Connect Timeout=1" };
            Assert.False(down.Execute("update level set levelname = levelname"));
            Util.timercke = polling;
        }

        [Theory]
        [InlineData("", true)]
        [InlineData("23:59", true)]
        [InlineData("24:00", false)]
        [InlineData("12:60", false)]
        [InlineData("8:00", false)]
        public void TimeValueCheck(string value, bool ok)
        {
            // 24:00 and 12:60 are out of range, and 8:00 fails for its one-digit hour.
            Assert.Equal(ok, ut.chkTimeVal(value));
        }

        [Theory]
        [InlineData("0", "(ศูนย์บาทถ้วน)")]
        [InlineData("21", "(ยี่สิบเอ็ดบาทถ้วน)")]
        [InlineData("1,115.50", "(หนึ่งพันหนึ่งร้อยสิบห้าบาทห้าสิบสตางค์)")]
        [InlineData("abc", "(ศูนย์บาทถ้วน)")]
        public void ThaiBahtText(string amount, string text)
        {
            Assert.Equal(text, ut.thaiBaht(amount));
        }

        [Theory]
        [InlineData(";0123456789?", "123456789")]
        [InlineData(";0012?", "012")]
        [InlineData("", "")]
        public void CardNumberIsCleanedOfReaderMarks(string raw, string card)
        {
            // The reader's ';' and '?' marks go, along with one leading zero only: ';0012?' keeps
            // '012'.
            Assert.Equal(card, ut.getCardNumber(raw));
        }

        [Fact]
        public void CardBlobHoldsTheSignedCardNumber()
        {
            // 4294967295 is 0xFFFFFFFF, which is -1 as a signed 32-bit value; it follows the ASCII
            // prefix in a 40-byte blob and is ended by a zero byte.
            byte[] blob = ut.getCard("4294967295");
            Assert.Equal(40, blob.Length);
            Assert.Equal("IDC_HS1:-1", Encoding.ASCII.GetString(blob, 0, 10));
            Assert.Equal(0, blob[10]);
        }

        [Fact]
        public void WeekdayNamesFollowTheLanguage()
        {
            Assert.Equal("วันอาทิตย์", ut.dayWeek(1));
            // Numbers run 1–7 with 7 as Saturday in English, and 8 gives an empty string.
            ut.Language = "en";
            Assert.Equal("Saturday", ut.dayWeek(7));
            Assert.Equal("", ut.dayWeek(8));
        }

        [Fact]
        public void SplashThreadEndsWithoutAWindowUnderMono()
        {
            // showSplash must end on its own thread within 5 seconds and leave frmWait hidden.
            Thread t = new Thread(ut.showSplash);
            t.Start();
            Assert.True(t.Join(5000));
            Assert.False(ut.frmWait.Visible);
        }

        [Theory]
        [InlineData(5, "Fp+Card")]
        [InlineData(23, "Card+Face")]
        public void VerifyModeNames(int mode, string name)
        {
            Assert.Equal(name, ut.getVerifymodeToString(mode));
        }
    }
}
