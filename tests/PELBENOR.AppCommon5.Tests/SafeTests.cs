/*
 * Tests the DES helpers and the texts built from a licence status list: its status, period,
 * elapsed days and user count.
 */
using System.Collections.Generic;
using Xunit;

namespace PELBENOR.AppCommon5.Tests
{
    public class SafeTests
    {
        [Fact]
        public void L4_DesRoundTripAndStatusTexts()
        {
            string cipher = Safe_Common.DES_Encryption("2026-12-13^1", "Key12345", "Vec12345");
            // The ciphertext is uppercase hex.
            Assert.Matches("^[0-9A-F]+$", cipher);
            Assert.Equal("2026-12-13^1", Safe_Common.DES_Decryption(cipher, "Key12345", "Vec12345"));
            // A wrong key returns an empty string instead of throwing.
            Assert.Equal("", Safe_Common.DES_Decryption(cipher, "OtherKey", "Vec12345"));

            List<string> passed = new List<string> { "验证通过", "试运行期间", "30", "12", "8" };
            // A period of 30 days with 12 elapsed leaves 18.
            Assert.Equal("  试运行期间  ( 运行期：30 天，剩余：18 天 )", Safe_Common.Display_SafeCodeStatus(passed));
            // 8 users counts as 正式版, and 5 as 免费版.
            Assert.Equal("  8 用户 (正式版)", Safe_Common.Display_UserSum(passed));
            passed[1] = "生产";
            passed[3] = "31";
            passed[4] = "5";
            // 31 elapsed days is past the period of 30, so maintenance shows as done.
            Assert.Equal("  生产  ( 维护期：30 天，已完成维护。)", Safe_Common.Display_SafeCodeStatus(passed));
            Assert.Equal("  5 用户 (免费版)", Safe_Common.Display_UserSum(passed));

            List<string> failed = new List<string> { "验证失败" };
            Assert.Equal("安全码运行异常！", Safe_Common.Display_SafeCodeStatus(failed));
            Assert.Equal("安全码运行异常！", Safe_Common.Display_UserSum(failed));
        }
    }
}
