/*
 * Command-line driver for the reader with three verbs. "ini" loads a tree, either plain or signed
 * when a public key file is given, prints each listed test with its parameters and writes an INI
 * file. "keys" turns a seed into an RSA key pair and saves both halves. "sign" signs a tree with a
 * private key file. Each verb needs its exact argument count; otherwise the usage text is printed.
 * The exit code is 0 on success and 1 on a failed load or bad arguments.
 */
using System;
using System.IO;
using ElvaTo;

namespace ElvaToExample
{
    // Does a COM client's part: creates the reader (ProgId QSPR3XTT.reader) and calls it through _QSPR3XTT.
    class Program
    {
        const string Usage =
            "usage: ElvaToExample.exe ini TREE INI [PUBLICKEYFILE]\n" +
            "       ElvaToExample.exe keys SEED PUBLICKEYFILE PRIVATEKEYFILE\n" +
            "       ElvaToExample.exe sign TREE SIGNEDTREE PRIVATEKEYFILE";

        static int Main(string[] args)
        {
            _QSPR3XTT reader = new QSPR3XTT();
            // With no arguments the verb is empty, matches no branch and falls through to the
            // usage text.
            string verb = args.Length > 0 ? args[0] : "";

            if (verb == "ini" && (args.Length == 3 || args.Length == 4))
            {
                // With four arguments the fourth names a key file; its text, not its path, is
                // passed to the signed load.
                bool loaded = args.Length == 4
                    ? reader.LoadSignedQSPRTreeFile(args[1], File.ReadAllText(args[3]))
                    : reader.LoadQSPRTreeFile(args[1]);
                if (!loaded)
                {
                    Console.WriteLine("Could not load " + args[1]);
                    return 1;
                }
                // Test indexes run from 0 to the count minus one, and the same index is passed to
                // both info calls.
                for (int i = 0; i < reader.GetNumOfTests(); i++)
                {
                    string testName, realName;
                    int numParams;
                    reader.GetTestInfo(i, out testName, out realName, out numParams);
                    Console.WriteLine(testName + " (" + realName + ")");
                    for (int j = 0; j < numParams; j++)
                    {
                        string name, value, unit, upper, lower, dataType, mode;
                        reader.GetTestParameterInfo(i, j, out name, out value, out unit, out upper, out lower, out dataType, out mode);
                        Console.WriteLine("    " + name + " = " + value + " " + unit + " [" + lower + ", " + upper + "] " + dataType + " " + mode);
                    }
                }
                // The INI is written only after a successful load; CreateINI returns nothing, so
                // the success message is not conditional.
                reader.CreateINI(args[2]);
                Console.WriteLine("Wrote " + args[2]);
                return 0;
            }
            if (verb == "keys" && args.Length == 4)
            {
                string publicKey, privateKey;
                // The same seed gives the same pair each time, as ReaderTests checks, so the seed
                // can recreate lost key files.
                reader.GeneratePublicPrivateRSAKeys(args[1], out publicKey, out privateKey);
                File.WriteAllText(args[2], publicKey);
                File.WriteAllText(args[3], privateKey);
                Console.WriteLine("Wrote " + args[2] + " and " + args[3]);
                return 0;
            }
            if (verb == "sign" && args.Length == 4)
            {
                // The private key is read as XML text from its file; the signed output goes to the
                // second path.
                reader.DigSignQSPRTreeFile(args[1], args[2], File.ReadAllText(args[3]));
                Console.WriteLine("Wrote " + args[2]);
                return 0;
            }
            // Reached for an unknown verb or a wrong count, for example "keys SEED PUB" with only
            // three arguments.
            Console.WriteLine(Usage);
            return 1;
        }
    }
}
