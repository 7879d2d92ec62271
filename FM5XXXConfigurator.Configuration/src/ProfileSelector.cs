using System;
using System.Linq;
using System.Windows.Forms;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration.ControlsEx;
using FM5XXXConfigurator.Configuration.Simple;

namespace FM5XXXConfigurator.Configuration
{
    /// <summary>
    /// Shows the settings of one profile: profile buttons 1 to 4 and "Global parameters" on top,
    /// the page tree built from ConfigControlManager.SupportedControls on the left and the selected
    /// page in the content panel. Pages sit two levels below this control (content panel, page),
    /// as the pages expect. It starts in the simple view; its "advanced" button opens the tree.
    /// The host form must hold it as its direct child named "mainProfileSelector".
    /// </summary>
    public class ProfileSelector : UserControl
    {
        private ToolStrip profileToolStrip;
        private TreeView navigationTreeView;
        private Panel contentPanel;
        private SimpleCfgControl simpleCfgControl;
        private GlobalParametersUserControl globalParametersUserControl;

        private Profile _profile;
        private int _currentProfileNumber = (int)ProfileType.Home;
        private bool _globalParametersShown;
        private bool _advancedShown;

        public ProfileSelector()
        {
            InitializeComponent();
            BuildNavigationTree();
            ShowSelectedView();
        }

        /// <summary>
        /// Raised after the user switched to another profile or to the global parameters.
        /// </summary>
        public event EventHandler<ProfileEventArgs> ProfileChanged;

        /// <summary>
        /// The profile being edited, or null.
        /// </summary>
        public Profile Profile
        {
            get { return _profile; }
        }

        /// <summary>
        /// The profile (1 to 4) whose pages are shown; it keeps its value while the global
        /// parameters are shown.
        /// </summary>
        public int CurrentProfileNumber
        {
            get { return _currentProfileNumber; }
        }

        /// <summary>
        /// The global parameters page, e.g. for the temperature sensor IDs read from the device.
        /// </summary>
        public GlobalParametersUserControl GlobalParametersControl
        {
            get { return globalParametersUserControl; }
        }

        /// <summary>
        /// Binds every page to the profile (the pages to CurrentProfileNumber); null unbinds them.
        /// The global parameters page is bound only when the profile holds global parameters.
        /// </summary>
        public void SetProfile(Profile profile)
        {
            // Pending edits are closed first: rebinding while a row of the old profile is still
            // being edited sends the bindings into endless updates under Mono.
            CommitData();
            _profile = profile;
            globalParametersUserControl.ClearDataBindings();
            if (profile == null)
            {
                ConfigControlManager.Instance.DropProfile();
                globalParametersUserControl.Profile = null;
                return;
            }

            ConfigControlManager.Instance.SetProfile(profile, _currentProfileNumber);
            globalParametersUserControl.Profile = profile;
            if (profile.GlobalParameters.Rows.Count > 0)
            {
                globalParametersUserControl.SetDataBindings();
            }
        }

        /// <summary>
        /// Writes pending edits of every page into the profile; call before sending or saving it.
        /// </summary>
        public void CommitData()
        {
            ConfigControlManager.Instance.CommitData();
            globalParametersUserControl.EndEdit();
        }

        /// <summary>
        /// Opens the iButton list page of the current profile.
        /// </summary>
        public void SwitchNavigationControlToIButton()
        {
            var node = FindNode(navigationTreeView.Nodes, typeof(IButtonListUserControl));
            if (node == null)
                return;

            if (_globalParametersShown)
                SelectProfile(_currentProfileNumber);
            ShowTree();
            navigationTreeView.SelectedNode = node;
            ShowSelectedView();
        }

        private void BuildNavigationTree()
        {
            // The list is flat with each parent followed by its children; only the roots are
            // added here, their children come from Children.
            foreach (var description in ConfigControlManager.SupportedControls.Where(x => x.Parent == null))
            {
                navigationTreeView.Nodes.Add(CreateNode(description));
            }
            navigationTreeView.ExpandAll();
        }

        private static TreeNode CreateNode(ConfigControlDescription description)
        {
            var node = new TreeNode(description.FriendlyName) { Tag = description };
            foreach (var child in description.Children)
            {
                node.Nodes.Add(CreateNode(child));
            }
            return node;
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, Type controlType)
        {
            foreach (TreeNode node in nodes)
            {
                if (((ConfigControlDescription)node.Tag).ControlType == controlType)
                    return node;

                var child = FindNode(node.Nodes, controlType);
                if (child != null)
                    return child;
            }
            return null;
        }

        /// <summary>
        /// Shows the global parameters, the tree's selected page, or the simple view while the tree
        /// is hidden.
        /// </summary>
        private void ShowSelectedView()
        {
            Control page;
            if (_globalParametersShown)
            {
                page = globalParametersUserControl;
            }
            else if (_advancedShown && navigationTreeView.SelectedNode != null)
            {
                page = ConfigControlManager.Instance[((ConfigControlDescription)navigationTreeView.SelectedNode.Tag).ControlType];
            }
            else
            {
                page = simpleCfgControl;
            }

            if (contentPanel.Controls.Count == 1 && contentPanel.Controls[0] == page)
                return;

            contentPanel.Controls.Clear();
            contentPanel.Controls.Add(page);
        }

        private void SelectProfile(int profileNumber)
        {
            CommitData();
            _globalParametersShown = profileNumber == (int)ProfileType.GlobalParameters;
            if (!_globalParametersShown)
            {
                _currentProfileNumber = profileNumber;
                if (_profile != null)
                    ConfigControlManager.Instance.SetProfile(_profile, _currentProfileNumber);
            }

            foreach (var button in profileToolStrip.Items.OfType<ProfileToolStripButton>())
            {
                button.Checked = (int)button.ProfileNumber == profileNumber;
            }
            navigationTreeView.Enabled = !_globalParametersShown;
            ShowSelectedView();
        }

        private void profileToolStripButton_ProfileChanged(object sender, ProfileEventArgs e)
        {
            SelectProfile((int)e.ProfileNumber);

            if (ProfileChanged != null)
                ProfileChanged(this, e);
        }

        private void navigationTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowSelectedView();
        }

        private void ShowTree()
        {
            _advancedShown = true;
            navigationTreeView.Visible = true;
        }

        private void simpleCfgControl_ShowAdvanced(object sender, EventArgs e)
        {
            ShowTree();
            if (navigationTreeView.SelectedNode == null)
                navigationTreeView.SelectedNode = navigationTreeView.Nodes[0];
            ShowSelectedView();
        }

        private void InitializeComponent()
        {
            this.profileToolStrip = new ToolStrip();
            this.navigationTreeView = new TreeView();
            this.contentPanel = new Panel();
            this.simpleCfgControl = new SimpleCfgControl();
            this.globalParametersUserControl = new GlobalParametersUserControl();
            this.SuspendLayout();
            //
            // profileToolStrip
            //
            foreach (ProfileType profileType in Enum.GetValues(typeof(ProfileType)))
            {
                var button = new ProfileToolStripButton
                {
                    ProfileNumber = profileType,
                    Text = profileType == ProfileType.GlobalParameters
                        ? "Global parameters"
                        : string.Format("Profile {0}", (int)profileType),
                    Checked = profileType == ProfileType.Home
                };
                button.ProfileChanged += this.profileToolStripButton_ProfileChanged;
                this.profileToolStrip.Items.Add(button);
            }
            this.profileToolStrip.Name = "profileToolStrip";
            //
            // navigationTreeView
            //
            this.navigationTreeView.Dock = DockStyle.Left;
            this.navigationTreeView.HideSelection = false;
            this.navigationTreeView.Name = "navigationTreeView";
            this.navigationTreeView.Width = 180;
            this.navigationTreeView.Visible = false;
            this.navigationTreeView.AfterSelect += this.navigationTreeView_AfterSelect;
            //
            // contentPanel
            //
            this.contentPanel.AutoScroll = true;
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Name = "contentPanel";
            //
            // simpleCfgControl
            //
            this.simpleCfgControl.Name = "simpleCfgControl";
            this.simpleCfgControl.ShowAdvanced += this.simpleCfgControl_ShowAdvanced;
            //
            // globalParametersUserControl
            //
            this.globalParametersUserControl.Name = "globalParametersUserControl";
            //
            // ProfileSelector
            //
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.navigationTreeView);
            this.Controls.Add(this.profileToolStrip);
            this.Name = "ProfileSelector";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
