using System;
using System.Collections;
using DesktopWallpaper;

class Program
{
    // Example.exe FILE [STRING...]: saves any STRINGs to FILE, then prints FILE's strings.
    static void Main(string[] args)
    {
        var bin = new StringBin();
        var strings = new ArrayList(args);
        strings.RemoveAt(0);
        if (strings.Count > 0)
            bin.StringToBinFile(args[0], strings);
        bin.StringFromBinFile(args[0], strings);
        foreach (string s in strings)
            Console.WriteLine(s);
    }
}
