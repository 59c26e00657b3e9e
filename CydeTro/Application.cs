/*
 * Holds the values of an Outlook-style application object behind IApplication, and can forward a
 * few calls to a late-bound COM object. Assigning a non-null ComInstance copies matching COM
 * property values into this object's writable properties once, through
 * ComObject.TransferPropertyValues, so later changes on the COM side are not seen unless a wrapper
 * is assigned again. Quit and RefreshFormRegionDefinition act only while a wrapper is attached.
 * GetNamespace and Session share the one NameSpace made in the constructor. The finalizer clears
 * ComInstance, which disposes the wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    /// <summary>
    /// Summary description for Application.
    /// </summary>
    public class Application:IApplication
    {
        #region Private Data Members

        /// <summary>
        /// These fields hold only values set internally or copied from the COM instance by
        /// TransferPropertyValues.
        /// </summary>
        private bool isTrusted = false;

        /// <summary>
        /// TransferPropertyValues fills this through the enum branch, so the COM value is parsed
        /// from its string form. The public setter changes only this field and never reaches the
        /// COM object.
        /// </summary>
        private MsoFeatureInstall featureInstall = MsoFeatureInstall.msoFeatureInstallNone;

        /// <summary>
        /// Filled through the System.Object branch, so Parent receives the raw COM value. It is not
        /// wrapped in a ComObject.
        /// </summary>
        private object parentObject = null;

        /// <summary>
        /// Made once in the constructor, so GetNamespace and Session never return null for a live
        /// instance, even without a COM instance.
        /// </summary>
        private NameSpace nameSpace = null;

        private ComObject comInstance = null;

        /// <summary>
        /// A missing COM property sets this to null rather than empty, because
        /// Convert.ChangeType(null, typeof(string)) returns null instead of throwing.
        /// </summary>
        private string name = string.Empty;

        private string version = string.Empty;

        private string productCode = string.Empty;

        private string defaultProfileName = string.Empty;

        #endregion

        #region Constructor & Destructor Methods

        public Application()
        {
            // The NameSpace is not tied to comInstance, so it exists before a wrapper is attached
            // and is never replaced by attaching one.
            nameSpace = new NameSpace();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Assigning null disposes the current wrapper before dropping it. Assigning a new wrapper
        /// does not dispose the old one. A non-null wrapper immediately copies matching COM
        /// property values into this object's properties.
        /// </summary>
        internal ComObject ComInstance
        {
            get { return comInstance; }
            set 
            {
                // Only a null assignment disposes the old wrapper. If wrapper A is attached and
                // wrapper B is assigned, A is dropped without Dispose, and its COM object is
                // released only if A is disposed elsewhere.
                if (value == null)
                {
                    if(comInstance != null)
                    {
                        comInstance.Dispose();
                    }
                }

                // Assigning the wrapper that is already attached skips disposal and simply copies
                // the property values again.
                comInstance = value;

                if (comInstance != null)
                {
                    // The copy runs after the field is set, so TransferPropertyValues reads
                    // through the new wrapper. A property whose read or conversion fails keeps its
                    // previous value.
                    comInstance.TransferPropertyValues(this);
                }
            }
        }

        #endregion    

        #region Public Methods

        /// <summary>
        /// Members that throw NotImplementedException have no backing implementation.
        /// </summary>
        public IExplorer ActiveExplorer()
        {
            throw new NotImplementedException();
        }

        public IInspector ActiveInspector()
        {
            throw new NotImplementedException();
        }

        public object ActiveWindow()
        {
            throw new NotImplementedException();
        }

        public ISearch AdvancedSearch(string Scope, [Optional] object Filter, [Optional] object SearchSubFolders, [Optional] object Tag)
        {
            throw new NotImplementedException();
        }

        public IAnswerWizard AnswerWizard
        {
            get
            {
                throw new NotImplementedException();
            }
        }
        
        /// <summary>
        /// This is an explicit interface implementation, so it can be reached only through an
        /// IApplication reference. It has no public member on this class.
        /// </summary>
        IApplication IApplication.Application
        {
            get 
            {
                throw new NotImplementedException();
            }
        }

        public IAssistance Assistance
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public IAssistant Assistant
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public ICOMAddIns COMAddIns
        {
            get 
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Always reports olApplication, whether or not a COM instance is attached.
        /// </summary>
        public OlObjectClass Class
        {
            get
            {
                return OlObjectClass.olApplication;
            }
        }

        public object CopyFile(string FilePath, string DestFolderPath)
        {
             throw new NotImplementedException();
        }

        public object CreateItem(OlItemType ItemType)
        {
            throw new NotImplementedException();
        }

        public object CreateItemFromTemplate(string TemplatePath, [Optional] object InFolder)
        {
            throw new NotImplementedException();
        }

        public object CreateObject(string ObjectName)
        {
            throw new NotImplementedException();
        }

        public string DefaultProfileName 
        {
            get 
            { 
                return defaultProfileName; 
            }
            internal set
            {
                defaultProfileName = value;
            }
        }

        public IExplorers Explorers
        {
            get 
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Unlike the other value properties, this one has a public setter, so any caller can
        /// overwrite what TransferPropertyValues copied.
        /// </summary>
        public MsoFeatureInstall FeatureInstall
        {
            get 
            {
                return featureInstall;
            }
            set
            {
                featureInstall = value;
            }
        }

        /// <summary>
        /// The Type argument is ignored. The same NameSpace created in the constructor is always
        /// returned.
        /// </summary>
        public INameSpace GetNamespace(string Type)
        {
            return nameSpace;
        }

        public void GetNewNickNames(ref object pvar)
        {
            throw new NotImplementedException();
        }

        public object GetObjectReference(object Item, OlReferenceType ReferenceType)
        {
            throw new NotImplementedException();
        }

        public IInspectors Inspectors
        {
            get 
            {
                throw new NotImplementedException();
            }
        }

        public bool IsSearchSynchronous(string LookInFolders)
        {
            throw new NotImplementedException();
        }

        public bool IsTrusted
        {
            get 
            {
                return isTrusted;
            }
            internal set
            {
                isTrusted = value;
            }
        }

        public ILanguageSettings LanguageSettings
        {
            get 
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Name, like Version, ProductCode and DefaultProfileName, is a snapshot taken when the
        /// wrapper was attached.
        /// </summary>
        public string Name
        {
            get 
            { 
                return name; 
            }
            internal set
            {
                name = value;
            }
        }

        public object Parent
        {
            get 
            {
                return parentObject;
            }
            internal set
            {
                parentObject = value;
            }
        }

        public IPickerDialog PickerDialog
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public string ProductCode 
        {
            get 
            { 
                return productCode; 
            }
            internal set
            {
                productCode = value;
            }
        }

        /// <summary>
        /// Does nothing without a COM instance, and errors from the COM Quit call are swallowed.
        /// The wrapper itself is not released here.
        /// </summary>
        public void Quit()
        {
            if (comInstance != null)
            {
                try
                {
                    // The null array means the method is called with no arguments. The returned
                    // wrapper is discarded, and comInstance stays attached afterwards, so the
                    // copied property values remain as they were.
                    comInstance.InvokeComObjectMethod("Quit", (object[])null);
                }
                catch 
                {
                }
            }
        }

        /// <summary>
        /// Does nothing without a COM instance. The result of the COM call is discarded.
        /// </summary>
        public void RefreshFormRegionDefinition(string RegionName)
        {
            // Unlike Quit, there is no catch here. InvokeMethod swallows only
            // MissingMethodException, so any other COM error reaches the caller. A null RegionName
            // is sent as one null argument, because the array is built explicitly.
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("RefreshFormRegionDefinition", new object[] { RegionName });
            }
        }

        public IReminders Reminders
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the same object as GetNamespace.
        /// </summary>
        public INameSpace Session
        {
            get 
            {
                return nameSpace;
            }
        }

        public ITimeZones TimeZones
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public string Version 
        {
            get 
            { 
                return version; 
            }
            internal set
            {
                version = value;
            }
        }

        #endregion    

        #region Garbage Collector

        /// <summary>
        /// Assigning null through the ComInstance setter disposes the wrapper, which releases the
        /// COM object.
        /// </summary>
        ~Application() 
        {
            ComInstance = null;
            // Clearing the field only drops the reference. The NameSpace object is not disposed
            // here.
            nameSpace = null;
        }
    
        #endregion
    }
}
