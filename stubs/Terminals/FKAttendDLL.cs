// Stand-in for the FK fingerprint/card terminals' SDK (FKAttendDLL), a device SDK that can't be had here.
// Only the members src/ calls.
public static class FKAttendDLL
{
    // Names a verify mode packed as the terminal packs it: each byte from the high one down holds a kind in its
    // high nibble and a second kind in its low nibble (1 FP, 2 PASS, 3 CARD, 4 FACE, 5 VEIN, 6 IRIS).
    public static string GetStringVerifyMode(int nVerifyMode)
    {
        string[] kinds = { "", "FP", "PASS", "CARD", "FACE", "VEIN", "IRIS" };
        string s = "";
        for (int i = 3; i >= 0; i--)
        {
            int v = (nVerifyMode >> (8 * i)) & 0xff;
            int vk = v >> 4, vkSub = v & 0x0f;
            if (vk == 0) break;
            s += (s.Length > 0 ? "+" : "") + (vk < kinds.Length ? kinds[vk] : "");
            if (vkSub == 0) break;
            s += "+" + (vkSub < kinds.Length ? kinds[vkSub] : "");
        }
        return s;
    }
}
