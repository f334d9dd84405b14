// Stand-in for the store of the code's hidden strings, which is not part of this source.
// It decodes nothing and holds no text: every number gives an empty string, so the images,
// captions, web addresses and separators looked up through it stay empty here.
namespace ePRiUAmv36EKDf42Zb
{
    internal static class ey2mUObdOIAhXtGoUS
    {
        internal static string e9dfKiKmJ(int p_intKey)
        {
            return string.Empty;
        }
    }
}
