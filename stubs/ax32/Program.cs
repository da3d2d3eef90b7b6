// Stand-in for the ERP client program ax32.exe: it records how it was started, one line with its
// working folder and its arguments appended to ax32-standin.log in its working folder, and exits.
using System;
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        File.AppendAllText("ax32-standin.log", Environment.CurrentDirectory + " " + string.Join(" ", args) + Environment.NewLine);
    }
}
