/*
 * Drives the reader through its COM interface. It loads trees and lists their checked tests with
 * loop scenarios expanded. It writes INI files, makes seeded RSA key pairs, and signs and verifies
 * trees. Data files come from the output "data" folder, and temporary files are deleted at the end
 * of each test.
 */
using System.IO;
using System.Security.Cryptography;
using ElvaTo;
using Xunit;

namespace ElvaToTests
{
    public class ReaderTests
    {
        /// <summary>
        /// A failed load stops the test here, so later assertions always see a loaded reader.
        /// </summary>
        static _QSPR3XTT Load(string name)
        {
            _QSPR3XTT reader = new QSPR3XTT();
            Assert.True(reader.LoadQSPRTreeFile(TestFiles.Data(name)));
            return reader;
        }

        [Fact]
        public void Loading_a_tree_lists_its_checked_tests_with_loop_scenarios_expanded()
        {
            _QSPR3XTT reader = Load("reader-tree.xml");

            // The last two entries are one Rssi test expanded per loop scenario. The first is
            // suffixed with its description and gets Band B1; the second gets B3. Both share Level
            // -50.
            Assert.Equal(4, reader.GetNumOfTests());
            Assert.Equal(new[] { "TxPower", "RxGain", "Rssi(Low)", "Rssi" },
                new[] { reader.GetTestName(0), reader.GetTestName(1), reader.GetTestName(2), reader.GetTestName(3) });
            Assert.Equal("HiveTxPower", reader.GetRealName(0));
            Assert.Equal("QSEQRxGain", reader.GetRealName(1));
            Assert.Equal(2, reader.GetNumOfTestParameter(2));
            Assert.Equal("Band", reader.GetTestParameterName(2, 0));
            Assert.Equal("B1", reader.GetTestParameterValue(2, 0));
            Assert.Equal("B3", reader.GetTestParameterValue(3, 0));
            Assert.Equal("-50", reader.GetTestParameterValue(3, 1));
            // An index past the end, 4 of 4 tests, gives "" instead of throwing.
            Assert.Equal("", reader.GetTestName(4));

            string testName, realName;
            int parameters;
            reader.GetTestInfo(0, out testName, out realName, out parameters);
            Assert.Equal(new object[] { "TxPower", "HiveTxPower", 2 }, new object[] { testName, realName, parameters });

            string name, value, unit, upper, lower, dataType, mode;
            reader.GetTestParameterInfo(0, 0, out name, out value, out unit, out upper, out lower, out dataType, out mode);
            // The combined call agrees with the single getters. Note that upper (12) comes before
            // lower (8) in its out order.
            Assert.Equal(new[] { reader.GetTestParameterName(0, 0), reader.GetTestParameterValue(0, 0), "dBm", "12", "8", "Double", "Output" },
                new[] { name, value, unit, upper, lower, dataType, mode });

            // a folder right under the root loops too
            reader = Load("root-loop-tree.xml");
            Assert.Equal(new[] { "Rssi(Low)", "Rssi(High)" }, new[] { reader.GetTestName(0), reader.GetTestName(1) });
            Assert.Equal(new[] { "B1", "B3" }, new[] { reader.GetTestParameterValue(0, 0), reader.GetTestParameterValue(1, 0) });
        }

        [Fact]
        public void CreateINI_writes_a_section_per_test_without_the_marker_parameters()
        {
            string tree = TestFiles.Data("reader-tree.xml");
            _QSPR3XTT reader = Load("reader-tree.xml");
            string ini = TestFiles.Temp(".ini");
            reader.CreateINI(ini);
            string text = File.ReadAllText(ini);

            // The header names the INI path, the source tree and the test count. Sections are
            // compared after turning CRLF into "\n".
            Assert.Contains("; # File: " + ini + "\n", text);
            Assert.Contains("; # Source File: " + tree + "\n", text);
            Assert.Contains("; # Test Count 4\n", text);
            string sections = text.Substring(text.IndexOf("[TxPower]")).Replace("\r\n", "\n");
            // Each section lists realname, then value, ul and ll per parameter, the limits only
            // where set. Each section ends with a blank line.
            Assert.Equal(
                "[TxPower]\nrealname=HiveTxPower\nparam.Power.value=10\nparam.Power.ul=12\nparam.Power.ll=8\n\n" +
                "[RxGain]\nrealname=QSEQRxGain\nparam.Channel.value=1\n\n" +
                "[Rssi(Low)]\nrealname=HiveRssi\nparam.Band.value=B1\nparam.Level.value=-50\n\n" +
                "[Rssi]\nrealname=HiveRssi\nparam.Band.value=B3\nparam.Level.value=-50\n\n",
                sections);
            File.Delete(ini);
        }

        [Fact]
        public void CreateINI_completes_for_a_dotnet_test_in_a_looping_folder_without_loop_conditions()
        {
            // A .NET test in a looping folder without loop conditions must not throw, and it still
            // gets the scenario suffix.
            _QSPR3XTT reader = Load("dotnet-loop-tree.xml");
            string ini = TestFiles.Temp(".ini");
            reader.CreateINI(ini);

            Assert.Contains("[RxGain(Low)]", File.ReadAllText(ini));
            Assert.NotNull(reader.GetTestParameterName(0, 0));
            File.Delete(ini);
        }

        [Fact]
        public void GeneratePublicPrivateRSAKeys_gives_the_same_pair_for_the_same_seed()
        {
            _QSPR3XTT reader = new QSPR3XTT();
            string publicA, privateA, publicAgain, privateAgain, publicB, privateB;
            // Key generation depends only on the seed: equal seeds give equal XML and a different
            // seed gives a different modulus. The key is 2048 bits.
            reader.GeneratePublicPrivateRSAKeys("ElvaTo.Tests.A", out publicA, out privateA);
            reader.GeneratePublicPrivateRSAKeys("ElvaTo.Tests.A", out publicAgain, out privateAgain);
            reader.GeneratePublicPrivateRSAKeys("ElvaTo.Tests.B", out publicB, out privateB);

            Assert.StartsWith("<RSAKeyValue><Modulus>", publicA);
            Assert.Contains("<D>", privateA);
            Assert.Equal(publicA, publicAgain);
            Assert.Equal(privateA, privateAgain);
            Assert.NotEqual(publicA, publicB);
            RSACryptoServiceProvider key = new RSACryptoServiceProvider();
            key.FromXmlString(publicA);
            Assert.Equal(2048, key.KeySize);
        }

        [Fact]
        public void A_signed_tree_loads_only_with_its_public_key_and_unchanged()
        {
            string publicKey, privateKey, otherPublic, otherPrivate;
            new QSPR3XTT().GeneratePublicPrivateRSAKeys("ElvaTo.Tests.A", out publicKey, out privateKey);
            new QSPR3XTT().GeneratePublicPrivateRSAKeys("ElvaTo.Tests.B", out otherPublic, out otherPrivate);
            string tree = TestFiles.Data("reader-tree.xml");
            string signed = TestFiles.Temp(".xml");
            new QSPR3XTT().DigSignQSPRTreeFile(tree, signed, privateKey);

            _QSPR3XTT reader = new QSPR3XTT();
            // The matching public key loads all four tests. A wrong key returns false and leaves
            // zero tests.
            Assert.True(reader.LoadSignedQSPRTreeFile(signed, publicKey));
            Assert.Equal(4, reader.GetNumOfTests());

            reader = new QSPR3XTT();
            Assert.False(reader.LoadSignedQSPRTreeFile(signed, otherPublic));
            Assert.Equal(0, reader.GetNumOfTests());

            string changed = TestFiles.Temp(".xml");
            // Changing one value after signing, 10 to 11, breaks the signature. The unsigned
            // original is refused too.
            File.WriteAllText(changed, File.ReadAllText(signed).Replace("<Value>10</Value>", "<Value>11</Value>"));
            Assert.False(new QSPR3XTT().LoadSignedQSPRTreeFile(changed, publicKey));
            Assert.False(new QSPR3XTT().LoadSignedQSPRTreeFile(tree, publicKey));
            // Signing a path that does not exist throws FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => new QSPR3XTT().DigSignQSPRTreeFile(TestFiles.Temp(".xml"), changed, privateKey));
            File.Delete(signed);
            File.Delete(changed);
        }
    }
}
