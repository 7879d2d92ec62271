/*
 * Describes one configuration page by a friendly name and a control type. It creates the control
 * lazily through the type's public parameterless constructor and links descriptions into a tree in
 * which each node has at most one parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FM5XXXConfigurator.Configuration
{
    public sealed class ConfigControlDescription
    {
        private readonly string _friendlyName;
        private readonly Type _controlType;
        private Control _control;
        private readonly List<ConfigControlDescription> _children = new List<ConfigControlDescription>();

        public ConfigControlDescription(string friendlyName, Type controlType)
        {
            _friendlyName = friendlyName;
            _controlType = controlType;
        }

        public string FriendlyName
        {
            get { return _friendlyName; }
        }

        public Type ControlType
        {
            get { return _controlType; }
        }

        public string ControlTypeName
        {
            get { return ControlType.Name; }
        }

        public Control Control
        {
            get
            {
                if (_control != null)
                {
                    return _control;
                }

                // If the type has no public parameterless constructor, or the new object is not a
                // Control, null is returned. Because _control then stays null, the next get tries
                // again.
                var constructor = ControlType.GetConstructor(new Type[] { });
                if (constructor != null)
                {
                    _control = constructor.Invoke(new object[] { }) as Control;
                }

                return _control;
            }
        }

        public void AddChild(ConfigControlDescription ccd)
        {
            // A description that already has a parent is refused, so it cannot appear under two
            // nodes.
            if (ccd.Parent != null)
            {
                throw new InvalidOperationException(ccd.GetType().Name + " already added as child");
            }

            _children.Add(ccd);
            ccd.Parent = this;
        }

        public List<ConfigControlDescription> Children
        {
            get { return _children; }
        }

        public ConfigControlDescription Parent { get; set; }

        public string ParentControlTypeName
        {
            get
            {
                // A root description has no parent type name.
                if (Parent == null)
                {
                    return null;
                }

                return Parent.ControlTypeName;
            }
        }
    }
}
