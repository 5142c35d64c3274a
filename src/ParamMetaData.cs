/*
 * Loads parameter metadata records from a JSON file into a shared list and looks them up by
 * parameter name. GetInstance creates the single instance lazily. Its constructor calls
 * LoadMetaData, which gets a location from GetMetaPath and deserializes the whole file at once.
 * FindMetaByParamName searches that static list, so it only works after GetInstance has succeeded.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;

namespace ParameterSetupPlugin
{
    internal class Metadata
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("default")]
        public float Default { get; set; }
        [JsonProperty("group")]
        public string Group { get; set; }
        [JsonProperty("shortDesc")]
        public string ShortDesc { get; set; }
        [JsonProperty("longDesc")]
        public string LongDesc { get; set; }
        [JsonProperty("units")]
        public string Units { get; set; }
        [JsonProperty("min")]
        public float MinValue { get; set; }
        [JsonProperty("max")]
        public float MaxValue { get; set; }
        [JsonProperty("decimalPlaces")]
        public int DecimalPlaces { get; set; }
    }

    class ParamMetaData
    {
        private static ParamMetaData _instance = null;
        /// <summary>
        /// Static and filled only by LoadMetaData, so it holds whatever the file at the chosen path
        /// contained.
        /// </summary>
        private static List<Metadata> metaDataCollection;

        /// <summary>
        /// There is no locking here. If the metadata file is missing, the constructor throws
        /// FileNotFoundException before _instance is assigned, so the next call tries the load
        /// again.
        /// </summary>
        public static ParamMetaData GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ParamMetaData();
            }
            return _instance;
        }

        private static string GetMetaPath()
        {
            string dirPath;

            // A copy in the user plugins directory takes precedence over the one under the current
            // working directory.
            var localPath = Path.Combine(Settings.GetUserPluginsDirectory(), @"Metadata", @"MockLink.Parameter.MetaData.json");
            if (File.Exists(localPath))
                return localPath;
            else
                dirPath = Path.Combine(Environment.CurrentDirectory, @"Metadata", @"MockLink.Parameter.MetaData.json");

            if (File.Exists(dirPath))
                return dirPath;
            else
                dirPath = string.Format(@"{0}{1}Metadata{2}MockLink.Parameter.MetaData.json", Environment.CurrentDirectory, Path.DirectorySeparatorChar, Path.DirectorySeparatorChar);

            // The returned path may not exist; LoadMetaData checks this and throws.
            return dirPath;
        }
        private ParamMetaData()
        {
            LoadMetaData();
        }

        private static void LoadMetaData()
        {
            String dirPath = GetMetaPath();

            if (File.Exists(dirPath))
            {
                using (StreamReader r = new StreamReader(dirPath))
                {
                    metaDataCollection = JsonConvert.DeserializeObject<List<Metadata>>(r.ReadToEnd());
                }
            }
            else
            {
                throw new FileNotFoundException("Metafile not found");
            }
        }

        public Metadata FindMetaByParamName(String paramName)
        {
            // A null or empty name returns null without searching.
            if (string.IsNullOrEmpty(paramName))
                return null;

            // Upper-casing both sides makes the match case-insensitive, so "abc" finds "ABC".
            // Returns the first match, or null if there is none.
            return metaDataCollection.Find(x => x.Name.ToUpper().Equals(paramName.ToUpper()));
        }
    }
}
