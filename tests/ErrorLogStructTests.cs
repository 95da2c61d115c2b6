/*
 * Checks that assigning ErrorLogStruct.EwMess stores a Japanese translation for known compiler and
 * configuration messages, and keeps any other message as given. Names, values and tags quoted in
 * the source text carry over into the translation. The file also checks that RichTextBoxEx.Unlock
 * throws when no Lock is left to balance it.
 */
using System;
using Xunit;

namespace FlexGuiLauncher.Tests
{
    public class ErrorLogStructTests
    {
        /// <summary>
        /// Rows prefixed "S:" are wrapped in this template so the translation is tested on the full
        /// wrapped text; {0} receives the text after the prefix.
        /// </summary>
        private const string Sax = "exception 'org.xml.sax.SAXParseException: {0}' while setting variable ''";

        /// <summary>
        /// In each row, the first value is written to EwMess and the second is what the getter must
        /// return. The last row is an unknown message and must come back unchanged.
        /// </summary>
        [Theory]
        [InlineData("Embed only supported with variables of type Class or String.", "Embedの親クラスに、ClassかString以外のものが指定されています。")]
        [InlineData("S:The content of elements must consist of well-formed character data or markup.", "設定:無効なタグがあります。")]
        [InlineData("S:Content is not allowed in trailing section.", "設定:セッションの外側に無効な記述が存在します。")]
        [InlineData("S:The markup in the document following the root element must be well-formed.", "設定:要素はすべてルート要素の中に記述する必要があります。。")]
        [InlineData("configuration variable 'output' expected 1 argument(s), got 0", "設定:1個の変数をとる要素 'output' に0個の変数が設定されています。")]
        [InlineData("configuration variable 'default-size' requires a value for 'height'", "設定:要素 'default-size' には子要素 height を設定する必要があります。")]
        [InlineData("S:The end-tag for element type \"output\" must end with a '>' delimiter.", "設定:要素 'output' に閉じ括弧(>)がありません。")]
        [InlineData("S:The element type \"output\" must be terminated by the matching end-tag \"</output>\".", "設定:要素 'output' が終了タグ '</output>' で終わっていません。")]
        [InlineData("configuration variable 'default-size' requires an integer, got 'abc'", "設定:要素 'default-size' に不正な値 'abc' が設定されています。値は数値である必要があります。")]
        [InlineData("variable default-size specifies illegal dimensions '0x0'", "設定:変数 'default-size' に不正な値 '0x0' が設定されています。")]
        [InlineData("configuration variable 'output' must only be set once", "設定:変数 'output' が重複しています。")]
        [InlineData("S:XML document structures must start and end within the same entity.", "設定:開始・終了タグが正しく記述されていません。")]
        [InlineData("unexpected element 'width', expected 'default-size'", "設定:要素 'width' は親要素 'default-size' の中に記述必要があります。")]
        [InlineData("unknown configuration variable 'foo'", "設定:不明な要素 'foo' が設定されています。")]
        [InlineData("Access of undefined property foo.", "Access of undefined property foo.")]
        public void KnownMessagesAreTranslatedAndOthersKept(string message, string expected)
        {
            ErrorLogStruct error = new ErrorLogStruct();
            // For example, "S:Content is not allowed in trailing section." becomes the Sax text
            // with "Content is not allowed in trailing section." in the quotes.
            error.EwMess = message.StartsWith("S:") ? String.Format(Sax, message.Substring(2)) : message;
            Assert.Equal(expected, error.EwMess);
        }

        [Fact]
        public void RichTextBoxExUnlockWithoutLockThrows()
        {
            RichTextBoxEx box = new RichTextBoxEx();
            // One Lock followed by one Unlock is balanced, so the second Unlock has no Lock to
            // match and must throw InvalidOperationException.
            box.Lock();
            box.Unlock();
            Assert.Throws<InvalidOperationException>(() => box.Unlock());
        }
    }
}
