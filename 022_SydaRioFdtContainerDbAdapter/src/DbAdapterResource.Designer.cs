namespace SydaRio.FdtContainer.DbAdapter {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class DbAdapterResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal DbAdapterResource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SydaRio.FdtContainer.DbAdapter.DbAdapterResource", typeof(DbAdapterResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string CreateProjectRecordExceptionCannotLoadDatabaseFileFromAssembly {
            get {
                return ResourceManager.GetString("CreateProjectRecordExceptionCannotLoadDatabaseFileFromAssembly", resourceCulture);
            }
        }

        internal static string CreateProjectRecordExceptionLoadedDataLengthDoesNotMatchActualValue {
            get {
                return ResourceManager.GetString("CreateProjectRecordExceptionLoadedDataLengthDoesNotMatchActualValue", resourceCulture);
            }
        }

        internal static string CreateProjectRecordExceptionCreateNewProjectFileFailed {
            get {
                return ResourceManager.GetString("CreateProjectRecordExceptionCreateNewProjectFileFailed", resourceCulture);
            }
        }

        internal static string ProjectIdNotExist {
            get {
                return ResourceManager.GetString("ProjectIdNotExist", resourceCulture);
            }
        }

        internal static string CreateProjectRecordExceptionProjectNotCreated {
            get {
                return ResourceManager.GetString("CreateProjectRecordExceptionProjectNotCreated", resourceCulture);
            }
        }

        internal static string ProjectFileNotOpened {
            get {
                return ResourceManager.GetString("ProjectFileNotOpened", resourceCulture);
            }
        }

        internal static string ProjectFileNotFound {
            get {
                return ResourceManager.GetString("ProjectFileNotFound", resourceCulture);
            }
        }

        internal static string ProjectNotFound {
            get {
                return ResourceManager.GetString("ProjectNotFound", resourceCulture);
            }
        }

        internal static string ProjectIsOpen {
            get {
                return ResourceManager.GetString("ProjectIsOpen", resourceCulture);
            }
        }

        internal static string RecordAlreadyExists {
            get {
                return ResourceManager.GetString("RecordAlreadyExists", resourceCulture);
            }
        }

        internal static string RecordNotFound {
            get {
                return ResourceManager.GetString("RecordNotFound", resourceCulture);
            }
        }

        internal static string IndexOutOfRange {
            get {
                return ResourceManager.GetString("IndexOutOfRange", resourceCulture);
            }
        }
    }
}
