// Stand-in for the obfuscator's runtime start hook, which the obfuscated build calls from constructors:
// the program needs none of its work, so it does nothing.
namespace X7AgIjYn6jvvU5PSO4
{
    public static class TMIHHydU65m3LyntA1
    {
        public static void dPFCo5kzlTs3g()
        {
        }
    }
}
