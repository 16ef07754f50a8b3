using System.IO;
using System.Security.Cryptography;

namespace SylaLix.Shared.Utils.Models.Cryptography;

public class Hash
{
    private static SHA256 _sha256;

    private static SHA256 HashSha256 => _sha256 ??= SHA256.Create();

    public static string Sha256(Stream stream, bool uppercase = true)
    {
        var checkSumBytes = HashSha256.ComputeHash(stream);

        var caseOffset = uppercase ? 55 : 87;
        // Brings digits back from the letter range to '0'.
        var digitOffset = '0' - caseOffset;
        var result = new char[checkSumBytes.Length * 2];
        for (var i = 0; i < checkSumBytes.Length; i++)
        {
            // 55 is 'A' minus 10, so nibbles 10-15 become 'A'-'F'; below 10 the mask adds
            // digitOffset, giving '0'-'9'. E.g. 0x3C gives "3C".
            var b = (checkSumBytes[i] >> 0x4);
            result[i * 2] = (char)(caseOffset + b + ((((b - 10) >> 31) & digitOffset)));
            b = (checkSumBytes[i] & 0xF);
            result[i * 2 + 1] = (char)(caseOffset + b + ((((b - 10) >> 31) & digitOffset)));
        }
        return new string(result);
    }
}
