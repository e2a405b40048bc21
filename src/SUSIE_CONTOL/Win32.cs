namespace COMMON_LIB
{
    public static class Win32
    {
        public struct jr
        {
        }
    }
}

namespace SUSIE_CONTOL
{
    public enum SpiFlag
    {
    }

    public enum ir
    {
    }
}
