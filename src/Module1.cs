/*
 * Maps a string character by character through XOR with the low 16 bits of n; calls from another
 * assembly get null.
 */
using System.Reflection;
using System.Text;

class Module1
{
    public static string SERT(string e, int n)
    {
        if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName) return null;
        StringBuilder sb = new StringBuilder();
        string aR = e;
        int cc = 0;
        while (cc < aR.Length)
        {
            char aS = aR[cc];
            sb.Append((char)((aS ^ n)));
            cc++;
        }
        return sb.ToString();
    }
}
