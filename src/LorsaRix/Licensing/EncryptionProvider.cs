/*
 * Lists the symmetric cipher choices that callers can select by name.
 */
using System.Security.Cryptography;

namespace LorsaRix.Licensing
{
    enum EncryptionProvider
    {
        DES,
        RC2,
        Rijndael,
        TripleDES,
        RC4         
    }
}
