/*
 * Base WinForms panel for profile pages. It holds the profile together with the current and
 * previous profile numbers. Assigning a non-null Profile clears and then re-creates data bindings
 * through virtual hooks that subclasses override, and assigning null only clears them. Binding
 * work runs on the UI thread through Invoke. SetBindingHandlers gives a binding string formatting
 * and reflection-based numeric parsing.
 */
using System;
using System.Windows.Forms;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Configuration
{
    public class ConfigurationPanelUserControl : UserControl
    {
        #region protected fields

        protected Profile _profile;
        protected int _currentProfileNumber;
        protected int _oldProfileNumber;

        #endregion

        public ConfigurationPanelUserControl( )
        {
            InitializeComponent( );
        }

        #region interface

        public Profile Profile
        {
            get { return _profile; }

            set 
            { 
                _profile = value;

                if (_profile != null) 
                {
                    AddDataBindings( );
                }
                else 
                {
                    ClearDataBindings( );
                }
            }
        }

        public int OldProfileNumber
        {
            get { return _oldProfileNumber; }
        }

        public int CurrentProfileNumber
        {
            get { return _currentProfileNumber; }
            set
            {
                // Each assignment records the earlier value, even when the new number equals it.
                _oldProfileNumber = _currentProfileNumber;
                _currentProfileNumber = value;
            }
        }

        public virtual void EndEdit()
        {
        }

        #endregion

        #region Databindings

        protected void AddDataBindings()
        {
            // Off the UI thread, clearing and setting run as two synchronous Invoke calls in that
            // order.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ClearDataBindings));
                
                // The lambda reads CurrentProfileNumber when it runs on the UI thread, not when it
                // is created.
                MethodInvoker setter = ( ) => SetDataBindings( CurrentProfileNumber ); 
                
                Invoke( setter );
            }
            else
            {
                ClearDataBindings();
                SetDataBindings(CurrentProfileNumber);
            }
        }

        protected virtual void SetDataBindings(int currentProfileNumber)
        {
        }

        protected virtual void ClearDataBindings()
        {
        }

        protected static void SetBindingHandlers(Binding binding)
        {
            binding.Format +=
                ( sender, e ) =>
                {
                    // Only string targets are converted. Values bound to other types pass through
                    // unchanged.
                    if ( !( e.DesiredType == typeof( string ) ) )
                        return;

                    e.Value = e.Value.ToString( );
                };

            binding.Parse +=
                ( sender, e ) =>
                {
                    // This looks up a public static Parse(string, NumberStyles, IFormatProvider)
                    // on the target type, as numeric types such as Int32 or Double have. The value
                    // is parsed with NumberStyles.Float and a null provider, which uses the
                    // current culture.
                    var parseMethod = e.DesiredType.GetMethod( "Parse", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public, null, new[] { typeof( string ), typeof( System.Globalization.NumberStyles ), typeof( IFormatProvider ) }, new System.Reflection.ParameterModifier[ 0 ] );

                    try
                    {
                        // For a static method the first Invoke argument is ignored. If no Parse
                        // method was found, the value is null, or parsing throws, the catch sets
                        // the value to 0.
                        e.Value = parseMethod.Invoke( e.DesiredType.TypeHandle, new object[] { e.Value.ToString( ), System.Globalization.NumberStyles.Float, null } );
                    }
                    catch
                    {
                        e.Value = 0;
                    }
                };
        }

        #endregion

        protected override void Dispose(Boolean disposing)
        {
            // Only the designer container is disposed here, and base.Dispose handles the child
            // controls.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationPanelUserControl));
            this.mainGroupBox = new GroupBox();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.TabStop = false;
            // 
            // ConfigurationPanelUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mainGroupBox);
            this.Name = "ConfigurationPanelUserControl";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This is protected internal so that subclasses and code in this assembly can place page
        /// content inside the group box.
        /// </summary>
        protected internal GroupBox mainGroupBox;
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
