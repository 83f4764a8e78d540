/*
 * Stores a list of jobs as XML and works out where per-user settings live. A static constructor
 * reads the company and product attributes once, and SettingsDirectory joins them under the
 * roaming application-data folder. Loading never throws to the caller: a missing, unopenable or
 * unreadable file gives an empty sheet. Saving replaces the file and lets open or write errors
 * propagate.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;


namespace noSyClasses
{
    [Serializable()]
    public class noSyJobSheet
    {
        public List<Job> Jobs;
        private static String companyName;
        private static String productName;

        static noSyJobSheet()
        {
            // The attributes come from the assembly that contains this class, not necessarily the
            // running executable.
            Assembly asm = typeof(noSyJobSheet).Assembly;
            AssemblyCompanyAttribute[] attributes =
                (AssemblyCompanyAttribute[])asm.GetCustomAttributes(typeof(AssemblyCompanyAttribute), true);
            if (attributes.Length > 0)
            {
                
                AssemblyCompanyAttribute attrib = attributes[0];
                companyName = attrib.Company;
            }
            else
            {
                // If an attribute is missing, its name is empty, so SettingsDirectory then has
                // empty segments between separators.
                companyName = "";
            }

            AssemblyProductAttribute[] productattributes =
                (AssemblyProductAttribute[])asm.GetCustomAttributes(typeof(AssemblyProductAttribute), true);
            if (productattributes.Length > 0)
            {
                AssemblyProductAttribute attrib = productattributes[0];
                productName = attrib.Product;
            }
            else
            {
                productName = "";
            }
        }

        public noSyJobSheet()
        {
            // A new sheet, including each fallback returned by LoadJobsFromFile, starts with an
            // empty, non-null list.
            Jobs = new List<Job>();
        }

        public static noSyJobSheet LoadJobsFromFile(String filename)
        {
            noSyJobSheet loadedJobs;
            XmlSerializer deserializerNoSyJobSheet = new XmlSerializer(typeof(noSyJobSheet));
            if (File.Exists(filename))
            {
                FileStream file = null;
                try
                {
                    file = File.Open(filename, FileMode.Open, FileAccess.Read);
                }
                catch
                {
                    // A file that exists but cannot be opened gives an empty sheet instead of an
                    // exception.
                    return new noSyJobSheet();
                }
                try
                {
                    loadedJobs = (noSyJobSheet)deserializerNoSyJobSheet.Deserialize(file);
                }
                catch
                {
                    // Malformed or incompatible XML gives an empty sheet in the same way, and the
                    // finally block still closes the stream.
                    loadedJobs = new noSyJobSheet();
                }
                finally
                {
                    file.Close();
                    
                }
            }
            else
            {
                loadedJobs = new noSyJobSheet();
            }

            return loadedJobs;
        }

        public static void SavejobsToFile(String file, noSyJobSheet jobs)
        {
            FileStream fs = null;
            XmlSerializer serializerNoSyJobSheet = new XmlSerializer(typeof(noSyJobSheet));

            // FileMode.Create replaces any existing contents. If opening fails, the exception
            // reaches the caller before the try block.
            fs = File.Open(file, FileMode.Create, FileAccess.Write);
            try
            {
                serializerNoSyJobSheet.Serialize(fs, jobs);

            }
            finally
            {
                fs.Close();
            }
        }

        public static String SettingsDirectory
        {
            get
            {
                String dir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // With company C and product P, this gives the application-data path followed by
                // \C\P. The folder is not created here.
                dir = dir + "\\" + companyName + "\\" + productName;
                return dir;
            }
        }

    }
}
