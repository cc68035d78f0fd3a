/*
 * Checks that PasswordCipher.Encrypto changes its input and gives the same output from separate
 * instances, and that Decrypto reverses it and turns an empty string into an empty string.
 */
using TORBENOR.FB.Model;
using Xunit;

namespace TORBENOR.FB.Tests
{
    public class CipherTests
    {
        [Fact]
        public void PasswordRoundTripsAndIsStable()
        {
            var cipher = new PasswordCipher();
            string enc = cipher.Encrypto("密码abc123");
            Assert.NotEqual("密码abc123", enc);
            Assert.Equal(enc, new PasswordCipher().Encrypto("密码abc123"));
            Assert.Equal("密码abc123", cipher.Decrypto(enc));
            Assert.Equal("", cipher.Decrypto(""));
        }
    }
}
