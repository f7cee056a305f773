// Stand-in for the obfuscator's hidden-string holder qFY1Uy9fTy (event names of the team/friend handlers): each field
// holds a fixed token made from its own name, never the text. No decoder.
namespace LobbyNetwork
{
    internal static class qFY1Uy9fTy
    {
        internal static readonly string JBO1a5fB0OoMKYpcmER = "#qFY1Uy9fTy.JBO1a5fB0OoMKYpcmER";
        internal static readonly string cAG1eRleWgXcmSwQ0Ij = "#qFY1Uy9fTy.cAG1eRleWgXcmSwQ0Ij";
        internal static readonly string ow3OYpCUMvcCstkU2Xg = "#qFY1Uy9fTy.ow3OYpCUMvcCstkU2Xg";
        internal static readonly string IX51ehOsEXjy3YfSz7d = "#qFY1Uy9fTy.IX51ehOsEXjy3YfSz7d";
        internal static readonly string Ru71rHgp9jWoyT7QYff = "#qFY1Uy9fTy.Ru71rHgp9jWoyT7QYff";
        internal static readonly string eNY1xmCDNWzYiOVUIQq = "#qFY1Uy9fTy.eNY1xmCDNWzYiOVUIQq";
        internal static readonly string WV01MosDpYUxUOzg85K = "#qFY1Uy9fTy.WV01MosDpYUxUOzg85K";
        internal static readonly string fcB1ciT2sc = "#qFY1Uy9fTy.fcB1ciT2sc";
    }
}
