using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public partial class ConfigFile{
    /// <summary>
    /// raised when the configuration file cannot be found
    /// </summary>
    public class file_not_found : Exception{
        /// <summary>
        /// Name of the settings file that could not be found.
        /// </summary>
        public String filename;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="filename_"></param>
        public file_not_found(String filename_){
            this.filename = filename_;
        }
    }


    /// <summary>
    /// The KEY = value pairs, in the order that they were read or added.
    /// </summary>
    private readonly Dictionary<String, String> contents = new Dictionary<String, String>();


    /// <summary>
    /// An empty configuration, to be filled with add and written with save.
    /// </summary>
    public ConfigFile(){
    }


    /// <summary>
    /// Reads the KEY = value lines of a file; # starts a comment, and a line without = is passed over.
    /// </summary>
    /// <param name="filename"></param>
    public ConfigFile(String filename){
        if (!File.Exists(filename))
            throw new file_not_found(filename);
        foreach (String line in File.ReadAllLines(filename)){
            String text = line.Split('#')[0];
            int separator = text.IndexOf('=');
            if (separator > 0)
                contents[text.Substring(0, separator).Trim()] = text.Substring(separator + 1).Trim();
        }
    }


    public bool keyExists(String key){
        return contents.ContainsKey(key);
    }


    public String read(String key){
        return contents[key];
    }


    public void add(String key, String value){
        contents[key] = value;
    }


    /// <summary>
    /// Writes every pair as a KEY = value line.
    /// </summary>
    /// <param name="filename"></param>
    public void save(String filename){
        File.WriteAllLines(filename, contents.Select(pair => pair.Key + " = " + pair.Value));
    }
}
