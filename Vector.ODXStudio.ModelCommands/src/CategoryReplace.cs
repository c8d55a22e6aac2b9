/*
 * Builds undoable macro commands that make an existing ODX category take over the field values of
 * a second category of the same kind. The private general method compares the fields that every
 * category here has, one at a time: short name, long name, description, admin data, company data,
 * SDGs, ID and OID. It adds one sub-command for each field that needs changing. The two public
 * methods wrap that result in their own macro, and the ECU config variant also replaces its
 * type-specific collections and its dictionary spec. Values taken from the new data are cloned
 * with the target as argument before they are handed to a command. Every method returns null
 * instead of an empty macro, so callers must check for null.
 */
namespace Vector.ODXStudio.ModelCommands
{
    using System;
    using Vector.ODXToolset.ODX220Model;
    using Vector.ODXStudio.Patterns;

    /// <summary>
    /// Contains methods to generate commands to replace general ODX model categories
    /// </summary>
    public static class CategoryReplace
    {
        /// <summary>
        /// Generates a command to replace all the fields of an existing specific ODX Category
        /// </summary>
        /// <param name="odxCategoryNewData">The new ODX Category containing the new data values</param>
        /// <param name="odxCategoryToWorkOn">The existing ODX Category which will be replaced</param>
        /// <param name="modelCategory">modelCategory</param>
        /// <param name="preserveAdminDataCompanyData">A flag which indicates if the company data and admin data should be preserved</param>
        /// <returns>The command</returns>
        private static CmdMacroGeneral GetReplaceOdxCategoryCommand(VOdxCategory odxCategoryNewData, VOdxCategory odxCategoryToWorkOn, ModelCategory modelCategory, bool preserveAdminDataCompanyData = false)
        {
            // The macro is attached to the target element. Its comment captures the target's short
            // name now, so it shows the name from before any rename that this macro may perform.
            var command = new CmdMacroGeneral(odxCategoryToWorkOn,
                                              modelCategory)
                              {
                                  CommandName = "Replace OdxCategory",
                                  Comment = odxCategoryToWorkOn.GetShortName()
                              };

            // Short name
            Command subCommand;
            // A short name is always present, so the two values are only compared, and the short
            // name is only set when it differs.
            if (!odxCategoryToWorkOn.GetShortName().Equals(odxCategoryNewData.GetShortName()))
			{
                subCommand = new CmdSetShortName(odxCategoryToWorkOn,
                                                 odxCategoryNewData.GetShortName(),
                                                 modelCategory);
                command.Add(subCommand);
			}

            // Long name
            if (odxCategoryToWorkOn.HasLongName() || odxCategoryNewData.HasLongName())
            {
                // A sub-command is built whenever either side has a long name. When only the
                // target has one, this stays null and the command receives null. When neither side
                // has one, no command is added.
                VText longName = null;
                if (odxCategoryNewData.HasLongName())
                {
                    // The clone is made with the target as argument, so the new data's text object
                    // itself is never handed to the target.
                    longName = odxCategoryNewData.LongName().Clone(odxCategoryToWorkOn);
                }
                subCommand = new CmdSetLongName(odxCategoryToWorkOn,
                                                longName,
                                                modelCategory);
                command.Add(subCommand);
            }

            // Description
            if (odxCategoryToWorkOn.HasDesc() || odxCategoryNewData.HasDesc())
            {
                VDescription description = null;
                if (odxCategoryNewData.HasDesc())
                {
                    // Same pattern as the long name. Null reaches CmdSetDesc only when the target
                    // has a description and the new data has none.
                    description = odxCategoryNewData.Desc().Clone(odxCategoryToWorkOn);
                }
                subCommand = new CmdSetDesc(odxCategoryToWorkOn,
                                            description,
                                            modelCategory);
                command.Add(subCommand);
            }

            // Admin data
            if (!preserveAdminDataCompanyData)
            {
                // When preserveAdminDataCompanyData is true, this block and the company data block
                // are both skipped, so the target keeps its own values.
                if (odxCategoryToWorkOn.HasAdminData() || odxCategoryNewData.HasAdminData())
                {
                    VAdminData adminData = null;
                    if (odxCategoryNewData.HasAdminData())
                    {
                        // A null admin data value is passed on when only the target has admin
                        // data.
                        adminData = odxCategoryNewData.GetAdminData().Clone(odxCategoryToWorkOn);
                    }
                    subCommand = new CmdSetAdminData(odxCategoryToWorkOn,
                                                     adminData,
                                                     modelCategory);
                    command.Add(subCommand);
                }
            }

            // Company data
            if (!preserveAdminDataCompanyData)
            {
                // remove all
                foreach (VCompanyData existingCompanyData in odxCategoryToWorkOn.CompanyDataCollection())
                {
                    // Each existing entry gets its own delete command against the target's
                    // collection. All deletes are queued in the macro before any add, so the
                    // collection is emptied first and then refilled.
                    subCommand = new CmdDelCompanyData(odxCategoryToWorkOn.CompanyDataCollection(),
                                                       existingCompanyData,
                                                       modelCategory);
                    command.Add(subCommand);
                }

                // add new
                foreach (VCompanyData companyData in odxCategoryNewData.CompanyDataCollection())
                {
                    // Each entry is cloned against the target's collection, so the entry in the
                    // new data's collection is never added to the target.
                    var newCompanyData = companyData.Clone(odxCategoryToWorkOn.CompanyDataCollection());
                    subCommand = new CmdNewCompanyData(odxCategoryToWorkOn.CompanyDataCollection(),
                                                       newCompanyData,
                                                       modelCategory);
                    // With the flag false, any company data on either side produces delete or add
                    // commands even when both sides hold equal entries. So in that case the macro
                    // is never empty.
                    command.Add(subCommand);
                }
            }

            // Sdg collection
            if (odxCategoryToWorkOn.HasSdgCollection() || odxCategoryNewData.HasSdgCollection())
            {
                VSdgCollection sdgCollection = null;
                if (odxCategoryNewData.HasSdgCollection())
                {
                    // The whole SDG collection is replaced as one value. It is null when only the
                    // target has one.
                    sdgCollection = odxCategoryNewData.SdgCollection().Clone(odxCategoryToWorkOn);
                }
                subCommand = new CmdSetSdgCollection(odxCategoryToWorkOn,
                                                     sdgCollection,
                                                     modelCategory);
                command.Add(subCommand);
            }

            // ODX ID
            if (!odxCategoryToWorkOn.GetId().Equals(odxCategoryNewData.GetId()))
            {
                // Runs only when the IDs differ, for example when the target's ID is kept and the
                // new data is a copy of it.
                subCommand = new CmdSetId(odxCategoryToWorkOn,
                                          odxCategoryNewData.GetId(),
                                          modelCategory);
                command.Add(subCommand);
            }

            // OID
            if (odxCategoryToWorkOn.HasOid() || odxCategoryNewData.HasOid())
            {
                // GetOid is read from the new data even when only the target has an OID, so in
                // that case the OID is replaced by whatever that call returns.
                subCommand = new CmdSetOid(odxCategoryToWorkOn,
                                           odxCategoryNewData.GetOid(),
                                           modelCategory);
                command.Add(subCommand);
            }

            // Returns null when nothing differs. For example, two categories with equal short name
            // and ID and no long name, description, admin data, company data, SDGs or OID yield no
            // commands.
            if (command.Commands.Count > 0)
            {
                return command;
            }
            return null;
        }

        /// <summary>
        /// Generates a command to replace all the fields of an existing specific ODX Category of the type EcuConfig
        /// </summary>
        /// <param name="ecuConfigNewData">The new Ecu configuration containing the new data values</param>
        /// <param name="ecuConfigToWorkOn">The existing Ecu configuration which will be replaced</param>
        /// <param name="preserveAdminDataCompanyData">Flag which indicates if the admin data and the company data is to be preserved or not</param>
        /// <returns>The command</returns>
        public static CmdMacroGeneral GetReplaceEcuConfigCommand(VEcuConfig ecuConfigNewData, VEcuConfig ecuConfigToWorkOn, bool preserveAdminDataCompanyData = false)
        {
            // Every command in this method is tagged Diagnostic, including the general fields
            // handled by the shared method.
            var command = new CmdMacroGeneral(ecuConfigToWorkOn,
                                              ModelCategory.Diagnostic)
                              {
                                  CommandName = "Replace OdxCategory EcuConfig",
                                  Comment = ecuConfigToWorkOn.GetShortName()
                              };

            // The general fields arrive as one nested macro, or as null when none of them differ.
            Command subCommand = GetReplaceOdxCategoryCommand(ecuConfigNewData,
                                                              ecuConfigToWorkOn,
                                                              ModelCategory.Diagnostic, preserveAdminDataCompanyData);

            if (subCommand != null)
            {
                command.Add(subCommand);
            }

            // config data - remove all
            foreach (VConfigData configData in ecuConfigToWorkOn.ConfigDataCollection())
            {
                // Config data is always fully replaced. One delete is queued for every existing
                // entry and one add for every entry of the new data, with no comparison of
                // contents.
                subCommand = new CmdDelConfigData(ecuConfigToWorkOn.ConfigDataCollection(),
                                                  configData,
                                                  ModelCategory.Diagnostic);
                command.Add(subCommand);
            }

            // config data - add new
            foreach (VConfigData configData in ecuConfigNewData.ConfigDataCollection())
            {
                // Cloned against the target's collection, as for company data.
                var newConfigData = configData.Clone(ecuConfigToWorkOn.ConfigDataCollection());
                subCommand = new CmdNewConfigData(ecuConfigToWorkOn.ConfigDataCollection(),
                                                  newConfigData,
                                                  ModelCategory.Diagnostic);
                command.Add(subCommand);
            }

            // additional audience - remove all
            foreach (VAdditionalAudience additionalAudience in ecuConfigToWorkOn.AdditionalAudienceCollection())
            {
                // Additional audiences follow the same delete-all-then-add-all order as config
                // data. This order happens regardless of the preserve flag.
                subCommand = new CmdDelAdditionalAudience(ecuConfigToWorkOn.AdditionalAudienceCollection(),
                                                          additionalAudience,
                                                          ModelCategory.Diagnostic);
                command.Add(subCommand);
            }

            // additional audience - add new
            foreach (VAdditionalAudience additionalAudience in ecuConfigNewData.AdditionalAudienceCollection())
            {
                // Each audience is cloned against the target's collection before it is added.
                var newAdditionalAudience = additionalAudience.Clone(ecuConfigToWorkOn.AdditionalAudienceCollection());
                subCommand = new CmdNewAdditionalAudience(ecuConfigToWorkOn.AdditionalAudienceCollection(),
                                                          newAdditionalAudience,
                                                          ModelCategory.Diagnostic);
                command.Add(subCommand);
            }

            // config data dictionary spec
            if (ecuConfigToWorkOn.HasConfigDataDictionarySpec() || ecuConfigNewData.HasConfigDataDictionarySpec())
            {
                VConfigDataDictionarySpec configDataDictionarySpec = null;
                if (ecuConfigNewData.HasConfigDataDictionarySpec())
                {
                    // The dictionary spec is cloned with the target as argument. It is left null
                    // when only the target has one, in the same way as the long name and
                    // description.
                    configDataDictionarySpec = ecuConfigNewData.GetConfigDataDictionarySpec().Clone(ecuConfigToWorkOn);
                }
                subCommand = new CmdSetConfigDataDictionarySpec(ecuConfigToWorkOn,
                                                                configDataDictionarySpec,
                                                                ModelCategory.Diagnostic);
                command.Add(subCommand);
            }

            // This is non-empty whenever either ECU config has config data or additional
            // audiences, even if nothing else differs.
            if (command.Commands.Count > 0)
            {
                return command;
            }
            return null;
        }

        /// <summary>
        /// Generates a command to replace all the fields of an existing specific ODX Category of the type ComparamSpec
        /// </summary>
        /// <param name="comparamSpecNewData">The new comparam spec containing the new data values</param>
        /// <param name="comparamSpecToWorkOn">The existing comparam spec which will be replaced</param>
        /// <returns>The command</returns>
        public static CmdMacroGeneral GetReplaceComparamSpecCommand(VComparamSpec comparamSpecNewData, VComparamSpec comparamSpecToWorkOn)
        {
            // Apart from its command name, this outer macro differs from the general one only in
            // the single nesting level it adds.
            var command = new CmdMacroGeneral(comparamSpecToWorkOn,
                                              ModelCategory.Diagnostic)
                              {
                                  CommandName = "Replace OdxCategory ComparamSpec",
                                  Comment = comparamSpecToWorkOn.GetShortName()
                              };

            // The general fields are tagged Diagnostic like the outer macro;
            // admin and company data are always replaced here.
            Command subCommand = GetReplaceOdxCategoryCommand(comparamSpecNewData,
                                                              comparamSpecToWorkOn,
                                                              ModelCategory.Diagnostic, false);

            // A null result means no general field differs, and then the outer macro stays empty.
            if (subCommand != null)
            {
                command.Add(subCommand);
            }

            // The only possible child is the nested macro, so this returns null exactly when the
            // shared method returned null.
            if (command.Commands.Count > 0)
            {
                return command;
            }
            return null;
        }
    }
}
