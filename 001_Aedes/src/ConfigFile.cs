using System;

public partial class ConfigFile{
    /// <summary>
    /// raised when the configuration file cannot be found
    /// </summary>
    public class file_not_found{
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
}
