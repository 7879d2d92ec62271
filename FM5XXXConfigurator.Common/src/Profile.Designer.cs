namespace FM5XXXConfigurator.Common {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Profile : global::System.Data.DataSet, global::Jalterex.Configurator.Mapping.IProfile
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableProfile = ((ProfileDataTable)(base.Tables["Profile"]));
            if ((initTable == true)) {
                if ((this.tableProfile != null)) {
                    this.tableProfile.InitVars();
                }
            }
            this.tableSystem = ((SystemDataTable)(base.Tables["System"]));
            if ((initTable == true)) {
                if ((this.tableSystem != null)) {
                    this.tableSystem.InitVars();
                }
            }
            this.tablesModes = ((sModesDataTable)(base.Tables["sModes"]));
            if ((initTable == true)) {
                if ((this.tablesModes != null)) {
                    this.tablesModes.InitVars();
                }
            }
            this.tableGeofencing = ((GeofencingDataTable)(base.Tables["Geofencing"]));
            if ((initTable == true)) {
                if ((this.tableGeofencing != null)) {
                    this.tableGeofencing.InitVars();
                }
            }
            this.tableFrame = ((FrameDataTable)(base.Tables["Frame"]));
            if ((initTable == true)) {
                if ((this.tableFrame != null)) {
                    this.tableFrame.InitVars();
                }
            }
            this.tableGPRS = ((GPRSDataTable)(base.Tables["GPRS"]));
            if ((initTable == true)) {
                if ((this.tableGPRS != null)) {
                    this.tableGPRS.InitVars();
                }
            }
            this.tableSSMSWTime = ((SSMSWTimeDataTable)(base.Tables["SSMSWTime"]));
            if ((initTable == true)) {
                if ((this.tableSSMSWTime != null)) {
                    this.tableSSMSWTime.InitVars();
                }
            }
            this.tableSms = ((SmsDataTable)(base.Tables["Sms"]));
            if ((initTable == true)) {
                if ((this.tableSms != null)) {
                    this.tableSms.InitVars();
                }
            }
            this.tableScenarios = ((ScenariosDataTable)(base.Tables["Scenarios"]));
            if ((initTable == true)) {
                if ((this.tableScenarios != null)) {
                    this.tableScenarios.InitVars();
                }
            }
            this.tableTrip = ((TripDataTable)(base.Tables["Trip"]));
            if ((initTable == true)) {
                if ((this.tableTrip != null)) {
                    this.tableTrip.InitVars();
                }
            }
            this.tableIButtonList = ((IButtonListDataTable)(base.Tables["IButtonList"]));
            if ((initTable == true)) {
                if ((this.tableIButtonList != null)) {
                    this.tableIButtonList.InitVars();
                }
            }
            this.tableSecurnum = ((SecurnumDataTable)(base.Tables["Securnum"]));
            if ((initTable == true)) {
                if ((this.tableSecurnum != null)) {
                    this.tableSecurnum.InitVars();
                }
            }
            this.tableAutoGeofencing = ((AutoGeofencingDataTable)(base.Tables["AutoGeofencing"]));
            if ((initTable == true)) {
                if ((this.tableAutoGeofencing != null)) {
                    this.tableAutoGeofencing.InitVars();
                }
            }
            this.tableGsm = ((GsmDataTable)(base.Tables["Gsm"]));
            if ((initTable == true)) {
                if ((this.tableGsm != null)) {
                    this.tableGsm.InitVars();
                }
            }
            this.tableIO = ((IODataTable)(base.Tables["IO"]));
            if ((initTable == true)) {
                if ((this.tableIO != null)) {
                    this.tableIO.InitVars();
                }
            }
            this.tableCANConfig = ((CANConfigDataTable)(base.Tables["CANConfig"]));
            if ((initTable == true)) {
                if ((this.tableCANConfig != null)) {
                    this.tableCANConfig.InitVars();
                }
            }
            this.tableOperatorsList = ((OperatorsListDataTable)(base.Tables["OperatorsList"]));
            if ((initTable == true)) {
                if ((this.tableOperatorsList != null)) {
                    this.tableOperatorsList.InitVars();
                }
            }
            this.tableOperatorTimeStep = ((OperatorTimeStepDataTable)(base.Tables["OperatorTimeStep"]));
            if ((initTable == true)) {
                if ((this.tableOperatorTimeStep != null)) {
                    this.tableOperatorTimeStep.InitVars();
                }
            }
            this.tableFMS = ((FMSDataTable)(base.Tables["FMS"]));
            if ((initTable == true)) {
                if ((this.tableFMS != null)) {
                    this.tableFMS.InitVars();
                }
            }
            this.tableGlobalParameters = ((GlobalParametersDataTable)(base.Tables["GlobalParameters"]));
            if ((initTable == true)) {
                if ((this.tableGlobalParameters != null)) {
                    this.tableGlobalParameters.InitVars();
                }
            }
            this.tableFMSDat = ((FMSDatDataTable)(base.Tables["FMSDat"]));
            if ((initTable == true)) {
                if ((this.tableFMSDat != null)) {
                    this.tableFMSDat.InitVars();
                }
            }
            this.relationFK_Profile_System = this.Relations["FK_Profile_System"];
            this.relationFK_Profile_sModes = this.Relations["FK_Profile_sModes"];
            this.relationFK_Profile_Geofence = this.Relations["FK_Profile_Geofence"];
            this.relationFK_Geofencing_Frame = this.Relations["FK_Geofencing_Frame"];
            this.relationFK_Profile_Gprs = this.Relations["FK_Profile_Gprs"];
            this.relationFK_Profile_SmsWTime = this.Relations["FK_Profile_SmsWTime"];
            this.relationFK_Profile_Sms = this.Relations["FK_Profile_Sms"];
            this.relationFK_Profile_Scenarios = this.Relations["FK_Profile_Scenarios"];
            this.relationFK_Profile_Trip = this.Relations["FK_Profile_Trip"];
            this.relationFK_Profile_IButton = this.Relations["FK_Profile_IButton"];
            this.relationFK_Profile_Securnum = this.Relations["FK_Profile_Securnum"];
            this.relationProfile_AutoGeofence = this.Relations["Profile_AutoGeofence"];
            this.relationFK_Profile_Gsm = this.Relations["FK_Profile_Gsm"];
            this.relationFK_Profile_IO = this.Relations["FK_Profile_IO"];
            this.relationFK_Profile_CANConfig = this.Relations["FK_Profile_CANConfig"];
            this.relationFK_Profile_OperatorsList = this.Relations["FK_Profile_OperatorsList"];
            this.relationFK_Profile_OperatorTimeStep = this.Relations["FK_Profile_OperatorTimeStep"];
            this.relationFK_Profile_FMS = this.Relations["FK_Profile_FMS"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "Profile";
            this.Prefix = "";
            this.Namespace = "http://jalterex.com/GpsConfigurator/Profile";
            this.Locale = new global::System.Globalization.CultureInfo("");
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableProfile = new ProfileDataTable();
            base.Tables.Add(this.tableProfile);
            this.tableSystem = new SystemDataTable();
            base.Tables.Add(this.tableSystem);
            this.tablesModes = new sModesDataTable();
            base.Tables.Add(this.tablesModes);
            this.tableGeofencing = new GeofencingDataTable();
            base.Tables.Add(this.tableGeofencing);
            this.tableFrame = new FrameDataTable();
            base.Tables.Add(this.tableFrame);
            this.tableGPRS = new GPRSDataTable();
            base.Tables.Add(this.tableGPRS);
            this.tableSSMSWTime = new SSMSWTimeDataTable();
            base.Tables.Add(this.tableSSMSWTime);
            this.tableSms = new SmsDataTable();
            base.Tables.Add(this.tableSms);
            this.tableScenarios = new ScenariosDataTable();
            base.Tables.Add(this.tableScenarios);
            this.tableTrip = new TripDataTable();
            base.Tables.Add(this.tableTrip);
            this.tableIButtonList = new IButtonListDataTable();
            base.Tables.Add(this.tableIButtonList);
            this.tableSecurnum = new SecurnumDataTable();
            base.Tables.Add(this.tableSecurnum);
            this.tableAutoGeofencing = new AutoGeofencingDataTable();
            base.Tables.Add(this.tableAutoGeofencing);
            this.tableGsm = new GsmDataTable();
            base.Tables.Add(this.tableGsm);
            this.tableIO = new IODataTable();
            base.Tables.Add(this.tableIO);
            this.tableCANConfig = new CANConfigDataTable();
            base.Tables.Add(this.tableCANConfig);
            this.tableOperatorsList = new OperatorsListDataTable();
            base.Tables.Add(this.tableOperatorsList);
            this.tableOperatorTimeStep = new OperatorTimeStepDataTable();
            base.Tables.Add(this.tableOperatorTimeStep);
            this.tableFMS = new FMSDataTable();
            base.Tables.Add(this.tableFMS);
            this.tableGlobalParameters = new GlobalParametersDataTable();
            base.Tables.Add(this.tableGlobalParameters);
            this.tableFMSDat = new FMSDatDataTable();
            base.Tables.Add(this.tableFMSDat);
            System.Data.ForeignKeyConstraint fkc;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_System", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableSystem.ProfileNumberColumn});
            this.tableSystem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_sModes", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tablesModes.ProfileNumberColumn});
            this.tablesModes.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_Geofence", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableGeofencing.ProfileNumberColumn});
            this.tableGeofencing.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Geofencing_Frame", new System.Data.DataColumn[] {
                        this.tableGeofencing.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableFrame.ProfileNumberColumn});
            this.tableFrame.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_Gprs", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableGPRS.ProfileNumberColumn});
            this.tableGPRS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_SmsWTime", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableSSMSWTime.ProfileNumberColumn});
            this.tableSSMSWTime.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_Sms", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableSms.ProfileNumberColumn});
            this.tableSms.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_Scenarios", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableScenarios.ProfileNumberColumn});
            this.tableScenarios.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_Trip", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableTrip.ProfileNumberColumn});
            this.tableTrip.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_IButton", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableIButtonList.ProfileNumberColumn});
            this.tableIButtonList.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_Securnum", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableSecurnum.ProfileNumberColumn});
            this.tableSecurnum.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("Profile_AutoGeofence", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableAutoGeofencing.ProfileNumberColumn});
            this.tableAutoGeofencing.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_Gsm", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableGsm.ProfileNumberColumn});
            this.tableGsm.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_IO", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableIO.ProfileNumberColumn});
            this.tableIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_CANConfig", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableCANConfig.ProfileNumberColumn});
            this.tableCANConfig.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_OperatorsList", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableOperatorsList.ProfileNumberColumn});
            this.tableOperatorsList.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_OperatorTimeStep", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableOperatorTimeStep.ProfileNumberColumn});
            this.tableOperatorTimeStep.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new System.Data.ForeignKeyConstraint("FK_Profile_FMS", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableFMS.ProfileNumberColumn});
            this.tableFMS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            this.relationFK_Profile_System = new System.Data.DataRelation("FK_Profile_System", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableSystem.ProfileNumberColumn}, false);
            this.relationFK_Profile_System.Nested = true;
            this.Relations.Add(this.relationFK_Profile_System);
            this.relationFK_Profile_sModes = new System.Data.DataRelation("FK_Profile_sModes", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tablesModes.ProfileNumberColumn}, false);
            this.relationFK_Profile_sModes.Nested = true;
            this.Relations.Add(this.relationFK_Profile_sModes);
            this.relationFK_Profile_Geofence = new System.Data.DataRelation("FK_Profile_Geofence", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableGeofencing.ProfileNumberColumn}, false);
            this.relationFK_Profile_Geofence.Nested = true;
            this.Relations.Add(this.relationFK_Profile_Geofence);
            this.relationFK_Geofencing_Frame = new System.Data.DataRelation("FK_Geofencing_Frame", new System.Data.DataColumn[] {
                        this.tableGeofencing.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableFrame.ProfileNumberColumn}, false);
            this.relationFK_Geofencing_Frame.Nested = true;
            this.Relations.Add(this.relationFK_Geofencing_Frame);
            this.relationFK_Profile_Gprs = new System.Data.DataRelation("FK_Profile_Gprs", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableGPRS.ProfileNumberColumn}, false);
            this.relationFK_Profile_Gprs.Nested = true;
            this.Relations.Add(this.relationFK_Profile_Gprs);
            this.relationFK_Profile_SmsWTime = new System.Data.DataRelation("FK_Profile_SmsWTime", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableSSMSWTime.ProfileNumberColumn}, false);
            this.relationFK_Profile_SmsWTime.Nested = true;
            this.Relations.Add(this.relationFK_Profile_SmsWTime);
            this.relationFK_Profile_Sms = new System.Data.DataRelation("FK_Profile_Sms", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableSms.ProfileNumberColumn}, false);
            this.relationFK_Profile_Sms.Nested = true;
            this.Relations.Add(this.relationFK_Profile_Sms);
            this.relationFK_Profile_Scenarios = new System.Data.DataRelation("FK_Profile_Scenarios", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableScenarios.ProfileNumberColumn}, false);
            this.relationFK_Profile_Scenarios.Nested = true;
            this.Relations.Add(this.relationFK_Profile_Scenarios);
            this.relationFK_Profile_Trip = new System.Data.DataRelation("FK_Profile_Trip", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableTrip.ProfileNumberColumn}, false);
            this.relationFK_Profile_Trip.Nested = true;
            this.Relations.Add(this.relationFK_Profile_Trip);
            this.relationFK_Profile_IButton = new System.Data.DataRelation("FK_Profile_IButton", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableIButtonList.ProfileNumberColumn}, false);
            this.relationFK_Profile_IButton.Nested = true;
            this.Relations.Add(this.relationFK_Profile_IButton);
            this.relationFK_Profile_Securnum = new System.Data.DataRelation("FK_Profile_Securnum", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableSecurnum.ProfileNumberColumn}, false);
            this.relationFK_Profile_Securnum.Nested = true;
            this.Relations.Add(this.relationFK_Profile_Securnum);
            this.relationProfile_AutoGeofence = new System.Data.DataRelation("Profile_AutoGeofence", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableAutoGeofencing.ProfileNumberColumn}, false);
            this.relationProfile_AutoGeofence.Nested = true;
            this.Relations.Add(this.relationProfile_AutoGeofence);
            this.relationFK_Profile_Gsm = new System.Data.DataRelation("FK_Profile_Gsm", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableGsm.ProfileNumberColumn}, false);
            this.relationFK_Profile_Gsm.Nested = true;
            this.Relations.Add(this.relationFK_Profile_Gsm);
            this.relationFK_Profile_IO = new System.Data.DataRelation("FK_Profile_IO", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableIO.ProfileNumberColumn}, false);
            this.relationFK_Profile_IO.Nested = true;
            this.Relations.Add(this.relationFK_Profile_IO);
            this.relationFK_Profile_CANConfig = new System.Data.DataRelation("FK_Profile_CANConfig", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableCANConfig.ProfileNumberColumn}, false);
            this.relationFK_Profile_CANConfig.Nested = true;
            this.Relations.Add(this.relationFK_Profile_CANConfig);
            this.relationFK_Profile_OperatorsList = new System.Data.DataRelation("FK_Profile_OperatorsList", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableOperatorsList.ProfileNumberColumn}, false);
            this.relationFK_Profile_OperatorsList.Nested = true;
            this.Relations.Add(this.relationFK_Profile_OperatorsList);
            this.relationFK_Profile_OperatorTimeStep = new System.Data.DataRelation("FK_Profile_OperatorTimeStep", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableOperatorTimeStep.ProfileNumberColumn}, false);
            this.relationFK_Profile_OperatorTimeStep.Nested = true;
            this.Relations.Add(this.relationFK_Profile_OperatorTimeStep);
            this.relationFK_Profile_FMS = new System.Data.DataRelation("FK_Profile_FMS", new System.Data.DataColumn[] {
                        this.tableProfile.ProfileNumberColumn}, new System.Data.DataColumn[] {
                        this.tableFMS.ProfileNumberColumn}, false);
            this.relationFK_Profile_FMS.Nested = true;
            this.Relations.Add(this.relationFK_Profile_FMS);
        }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerialize_Profile() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeSystem() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializesModes() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeGeofencing() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeFrame() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeGPRS() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeSSMSWTime() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeSms() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeScenarios() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeTrip() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeIButtonList() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeSecurnum() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeAutoGeofencing() {
			return false;
		}
	}
}

#pragma warning restore 1591
