using System;
using System.Xml.Serialization;
using System.Web;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
    // This class provides the methods of reading the files into a serializable object
    // This class Contains all the Methods for Serialization and deserialization
    // of the QSPR Tree. 
  public static class QSPRTreeSchema
  {
      #region Methods

      /// <summary>
      /// Indicates if the specified file is structurally a QSPR Tree file.
      /// </summary>
      /// <param name="filePath">The path to the file to check</param>
      /// <returns>True if the file is nominally a QSPR Tree file, otherwise false.  Note this doesn't 
      /// indicate if the file was successfully loaded.</returns>
      public static bool IsQSPRTreeFile(String filePath)
      {
          // Only the first 1024 characters are searched, case-insensitively, so a root element
          // placed later is not recognised.
          return HasText(filePath, "<SerializeComponents");
      }

      private static bool HasText(String filePath, String text)
      {
          int buffLen = 1024;
          using (StreamReader reader = new StreamReader(filePath))
          {
              try
              {
                  char[] buff = new char[buffLen];
                  // A shorter file leaves the rest of the buffer as '\0' characters, which cannot
                  // cause a false match.
                  reader.ReadBlock(buff, 0, buffLen);
                  string buffString = new string(buff);
                  if (buffString.ToLower().Contains(text.ToLower()))
                      return true;
                  else
                      return false;
              }
              catch
              {
                  // Read errors give false. Open errors are thrown by the StreamReader
                  // constructor, which is outside the try.
                  return false;
              }
          }
      }

      // This deserializes the QSPR Tree XML file into a
      // Serializable class.
      public static SerializeComponents LoadTree(string filePath)
      {
          using (StreamReader sr = new StreamReader(filePath))
          {
              // Static state: the stylesheet text from the last loaded tree is what the next
              // WriteTree inserts, whichever file it writes.
              schemaText = String.Empty;
              string sourceText = sr.ReadToEnd();
              for (int indx = 0; indx > -1; )
              {
                  indx = sourceText.IndexOf(@"<?xml-stylesheet", indx);
                  if (indx == -1)
                  {
                      break;
                  }
                  // Each instruction is taken up to the next '<', so any whitespace after it is
                  // kept, then trimmed.
                  int indxEnd = sourceText.IndexOf("<", indx + 1);
                  if (indxEnd == -1)
                  {
                      break;
                  }
                  schemaText += sourceText.Substring(indx, indxEnd - indx);
                  indx = indxEnd;
              }
              schemaText = schemaText.Trim();
          }

          // Return the deserialized object 
          return Deserialize<SerializeComponents>(filePath);

      }

      // This Serializes a serializable object into the
      // XML file specified
      public static void WriteTree(SerializeComponents treeObj, string filePath)
      {
          Serialize<SerializeComponents>(filePath, treeObj);
      }

      private static void Serialize<T>(string filePath, T obj)
          where T : class
      {
          string rawOutput = String.Empty;
          using (MemoryStream memoryStream = new MemoryStream())
          {
              XmlSerializer xSerializer = new XmlSerializer(obj.GetType());
              xSerializer.Serialize(memoryStream, obj);
              memoryStream.Seek(0, SeekOrigin.Begin);
              using (StreamReader sr = new StreamReader(memoryStream))
              {
                  rawOutput = sr.ReadToEnd(); // create filled string
              }
              memoryStream.Close();
          }
          // The -1 only works if a character, such as a newline, comes before the root element. If
          // the element is missing, IndexOf gives -1, indx becomes -2 and Insert throws.
          int indx = rawOutput.IndexOf(@"<SerializeComponents") -1;
          rawOutput = rawOutput.Insert(indx, schemaText);
          using (StreamWriter writer = new StreamWriter(filePath))
          {
              writer.Write(rawOutput);
          }
      }


      private static T Deserialize<T>(string filePath)
          where T : class
      {
          T retObj = null;
          // A missing file returns null instead of throwing, and a root of the wrong type also
          // gives null.
          if (File.Exists(filePath))
          {
              using (StreamReader sr = new StreamReader(filePath))
              {
                  XmlSerializer Serializer = new XmlSerializer(typeof(T));

                  Object obj = Serializer.Deserialize(sr);
                  sr.Close();
                  retObj = obj as T;

              }
          }
          return retObj;
      }

      static string schemaText = String.Empty;

      #endregion
   
  }
}
