/*
 * Checks the SynoRix helpers the client relies on: escaping for SQL and HTML, text restored for
 * controls, encryption round trips and required-field validation. Each test calls the library
 * directly, with no database or fixture, and Ui.Answer catches the message boxes Validation
 * raises.
 */
using System;
using System.Windows.Forms;
using SynoRix.Security.Cryptograhpy;
using SynoRix.Text;
using SynoRix.Windows.Forms.English;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void QuoteInNameStaysInsideSqlLiteral()
        {
            // Each of these replace types doubles the single quote, so O'Brien cannot close a SQL
            // literal early. The overload without a type and the string extension do the same.
            foreach (StringReplaceType t in new[] { StringReplaceType.SQLSingleMark, StringReplaceType.ToSQLInstruction, StringReplaceType.PropertyReplace, StringReplaceType.None })
                Assert.Equal("O''Brien", StringReplace.Replace("O'Brien", t));
            Assert.Equal("O''Brien", StringReplace.Replace("O'Brien"));
            Assert.Equal("O''Brien", "O'Brien".Replace(StringReplaceType.ToSQLInstruction));
        }

        [Fact]
        public void TagInCaptionShowsAsTextInHtml()
        {
            // All escapes <, > and & and turns CRLF into <br/>. MultiLines also turns spaces into
            // &nbsp;, and xBoth escapes the < but keeps the line break and spaces.
            Assert.Equal("a &lt;b&gt; &amp; c<br/>d", StringReplace.Replace("a <b> & c\r\nd", StringReplaceType.All));
            Assert.Equal("a&nbsp;&lt;b&gt;<br/>", StringReplace.Replace("a <b>\n", StringReplaceType.MultiLines));
            Assert.Equal("if a &lt; b\r\n  x", StringReplace.Replace("if a < b\r\n  x", StringReplaceType.xBoth));
        }

        [Fact]
        public void TextForControlsComesBackReadable()
        {
            Assert.Equal("a\r\nb\r\nc", StringReplace.Replace("a<br/>b<br>c", StringReplaceType.ReplaceBR));
            Assert.Equal("a\r\nb\r\nc", StringReplace.Replace("a\nb\rc", StringReplaceType.ReplaceEnter));
            // DBCharacter turns the stored markers back into the characters shown in the expected
            // text.
            Assert.Equal("it's a-b", StringReplace.Replace("it_AI39_s a_AI45_b", StringReplaceType.DBCharacter));
            Assert.Equal("a b", StringReplace.Replace("a\tb", StringReplaceType.TabToBlank));
            // A null input gives an empty string.
            Assert.Equal("", StringReplace.Replace(null, StringReplaceType.Normal));
        }

        [Fact]
        public void EncryptThenDecryptGivesTextBackOnlyWithItsKey()
        {
            string cipher = Encryption.Encrypt("secret pwd", "key one");
            Assert.NotEqual("secret pwd", cipher);
            Assert.Equal("secret pwd", Encryption.Decrypt(cipher, "key one"));
            string wrong;
            // Decrypting with another key may throw or return other text; either way the plaintext
            // must not come back.
            try { wrong = Encryption.Decrypt(cipher, "key two"); }
            catch (Exception) { wrong = null; }
            Assert.NotEqual("secret pwd", wrong);
        }

        [Fact]
        public void ValidationRefusesEmptyRequiredField()
        {
            TextBox tb = new TextBox();
            Validation v = new Validation();
            v.Add(tb, "Title", ContentType.NotEmpty);
            bool result = true;
            var texts = Ui.Answer(() => result = v.Validate());
            Assert.False(result);
            Assert.Contains("'Title' is not allow empty.", texts[0]);
            tb.Text = "x";
            Assert.True(v.Validate());
            // A DataGridView editing control is checked too; being empty it fails the check, while
            // the filled text box passes.
            v.Add(new DataGridViewTextBoxEditingControl(), "Cell", ContentType.NotEmpty);
            Assert.Contains("'Cell' is not allow empty.", Ui.Answer(() => result = v.Validate())[0]);
            Assert.False(result);
        }
    }
}
