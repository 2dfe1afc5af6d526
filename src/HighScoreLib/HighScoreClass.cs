/*
 * Keeps one high score table in a binary file, named by the constant, inside the data folder the
 * registry helper reports. The constructor gets that folder, makes sure the file exists, then
 * tries to load the table into the field. When the file is new and empty the load fails, so the
 * fresh empty table stays. Callers get the table from GetHighScores, change it, and call Serialize
 * to write it back.
 */
using System;
using HighScoresClass;
using System.IO;
using System.Runtime.Serialization;
using RegistryLib;
using System.Runtime.Serialization.Formatters.Binary;

namespace HighScoreLib
{
    public class HighScoreClass
    {
        private const String REG_DATA_HIGHSCORE = "HIGHSCORE.DAT";
        public RegistryClass pRegClass;
        public HS_Data pHSData;
        private String strDataPath = "";

        public HighScoreClass()
        {
            pRegClass = new RegistryClass();
            pHSData = new HS_Data();
            // The folder is joined to the file name with no separator, so it must already end with
            // one.
            strDataPath = pRegClass.GetDataPath();
            CheckorCreateDatFile();
            // Passing the field by ref lets a successful load replace it; on failure it keeps the
            // empty table made above.
            DeSerialize(ref pHSData);
        }

        public bool GetHighScores(ref HS_Data pxHSData)
        {
            // Hands out the same object, so the caller's changes are what Serialize later writes.
            pxHSData = pHSData;
            return true;
        }

        public void Serialize()
        {
            String strFileName = String.Format("{0}{1}", strDataPath, REG_DATA_HIGHSCORE);
            FileStream fStream = new FileStream(strFileName, FileMode.OpenOrCreate);

            BinaryFormatter bFormat = new BinaryFormatter();
            bFormat.Serialize(fStream, pHSData);
            fStream.Close();
        }

        public bool DeSerialize(ref HS_Data pHSData)
        {
            String strFileName = String.Format("{0}{1}", strDataPath, REG_DATA_HIGHSCORE);
            try
            {
                using (FileStream fStream = new FileStream(strFileName, FileMode.Open))
                {
                    BinaryFormatter bFormat = new BinaryFormatter();
                    bFormat.Binder = new HSDataBinder();
                    // The binder makes any type other than the high score table throw, which the
                    // catch below turns into a false result.
                    pHSData = (HS_Data)bFormat.Deserialize(fStream);
                }

                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("{0} Exception caught.", e);
            }

            return false;
        }

        public bool CheckorCreateDatFile()
        {
            try
            {
                String strFileName = String.Format("{0}{1}", strDataPath, REG_DATA_HIGHSCORE);
                // Create the file if doesn't exists.
                if (!File.Exists(strFileName))
                {
                    using (File.CreateText(strFileName))
                    {
                        // just to create the file.
                    }
                    // True only when the file was created here; an existing file or a failed
                    // creation gives false.
                    return true;
                }
            }
            catch (Exception expt)
            {
                Console.WriteLine("The file could not be writen too:");
                Console.WriteLine(expt.Message);
                return false;
            }
            return false;
        }

        // Only the high score data type may be read back from the file.
        private sealed class HSDataBinder : SerializationBinder
        {
            public override Type BindToType(String assemblyName, String typeName)
            {
                if (typeName == typeof(HS_Data).FullName)
                    return typeof(HS_Data);

                throw new SerializationException(String.Format("Unexpected type {0}.", typeName));
            }
        }
    }
}
