/*
 * Base for view models that raise INotifyPropertyChanged and can tell whether they run inside a
 * design tool. Derived classes call NotifyPropertyChanged with their own property name.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace Silverlight.Charting.Charts.Infrastructure
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool IsInDesignMode
        {
            get { return DesignerProperties.IsInDesignTool; }
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            // VerifyPropertyName is conditional on DEBUG, so in release builds the call is removed
            // and an unknown name is raised without complaint.
            VerifyPropertyName(propertyName);
            // Copied to a local so the null test and the invocation see the same subscriber list.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// GetProperty looks up a public property by exact name on the runtime type, so a
        /// misspelled name from a caller throws here in debug builds.
        /// </summary>
        [Conditional("DEBUG")]
        private void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real,  
            // public, instance property on this object.
            // ReSharper disable PossibleNullReferenceException
            if (this.GetType().GetProperty(propertyName) == null)
            {
                throw new System.ArgumentException("Property not found", propertyName);
            }
            // ReSharper restore PossibleNullReferenceException
        }
    }
}
