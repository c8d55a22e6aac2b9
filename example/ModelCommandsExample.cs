/*
 * Demonstrates undoable model commands on a small ODX 2.2.0 model built in Run: an ECU config with
 * three config data, a parameter list and a function-node list. Show turns a model view into text,
 * executes the command, reads the view again, reads the command's name and comment, undoes it and
 * reads the view a third time. Each command is built right after the previous one was undone, so
 * indexers such as parameters[2] are read from the state that Undo left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.ModelCommands;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Example
{
    /// <summary>
    /// Vector.ODXStudio.ModelCommands: one undoable command of each family on a small ODX 2.2.0 model built in code,
    /// showing the model before, after Execute and after Undo, with the command's name and comment.
    /// </summary>
    public static class ModelCommandsExample
    {
        /// <summary>
        /// One category for every command built here.
        /// </summary>
        private const ModelCategory Cat = ModelCategory.Diagnostic;

        /// <summary>
        /// Generic, so the element keeps its concrete type for assignment and Add while its short
        /// name is set.
        /// </summary>
        private static T Named<T>(T element, string shortName) where T : VQualified
        {
            element.SetShortName(shortName);
            return element;
        }

        private static string Names(IEnumerable<VQualified> elements)
        {
            return string.Join(",", elements.Select(e => e.GetShortName()));
        }

        /// <summary>
        /// model is a function and not a string, so the same view is read again before Execute,
        /// after Execute and after Undo.
        /// </summary>
        private static void Show(string family, Command command, Func<string> model)
        {
            string before = model();
            bool executed = command.Execute();
            string after = model();
            // Name and comment are read after Execute and before Undo.
            string name = command.CommandName, comment = command.Comment;
            bool undone = command.Undo();
            Console.WriteLine($"{family}: '{name}' '{comment}'  [{before}] -Execute {executed}-> [{after}] -Undo {undone}-> [{model()}]");
        }

        public static void Run()
        {
            Console.WriteLine("== 003 model commands");
            VEcuConfig ecu = Named(new VEcuConfig(null), "ECU");
            ecu.SetId("ID.ECU");
            VConfigDataCollection configData = ecu.ConfigDataCollection();
            foreach (string n in new[] { "A", "B", "C" })
                configData.Add(Named(new VConfigData(configData), n));
            // A parentless parameter list of VValue items, used by the delete-in-place and move
            // commands.
            VParamCollection parameters = new VParamCollection(null);
            foreach (string n in new[] { "P1", "P2", "P3" })
                parameters.Add(Named(new VValue(parameters), n));
            VFunctionNodeCollection nodes = new VFunctionNodeCollection(null);
            foreach (string n in new[] { "F1", "F2" })
                nodes.Add(Named(new VFunctionNode(nodes), n));
            // The ECU view covers short name, id, config data and company data, so each ECU-level
            // command shows where it acted.
            Func<string> ecuState = () => ecu.GetShortName() + " " + ecu.GetId() + " cd=" + Names(configData)
                + " company=" + Names(ecu.CompanyDataCollection());

            // The elements to delete are passed as a list, here A and B.
            Show("delete", new CmdDelConfigData(configData, new List<VQualified> { configData[0], configData[1] }, Cat), () => Names(configData));
            Show("delete in place", new CmdDelParam(parameters, parameters[1], Cat), () => Names(parameters));
            // This command finds its target by the short name "F1" rather than by reference.
            Show("delete by name", new CmdDelFunctionNodeByShortName(nodes, "F1", Cat), () => Names(nodes));
            Show("new", new CmdNewCompanyData(ecu.CompanyDataCollection(), Named(new VCompanyData(null), "VECTOR"), Cat), ecuState);
            // The element to move is P3, taken after the earlier commands were undone.
            Show("move", new CmdMoveParam(parameters, parameters[2], true, Cat), () => Names(parameters));
            Show("set scalar", new CmdSetShortName(ecu, "ECU_NEW", Cat), ecuState);
            Show("set child", new CmdSetAdminData(ecu, new VAdminData(ecu), Cat), () => "admin data " + ecu.HasAdminData());

            // The old target is parented to the link and set as its link; the new target is built
            // without a parent.
            VTableLink tableLink = new VTableLink(null);
            VSnref oldTarget = new VSnref(tableLink);
            oldTarget.SetShortName("TABLE_OLD");
            tableLink.SetLink(oldTarget);
            VSnref newTarget = new VSnref(null);
            newTarget.SetShortName("TABLE_NEW");
            // The view reads the current target through GetAsSnref, so it shows TABLE_OLD, then
            // TABLE_NEW, then TABLE_OLD again.
            Show("retarget link", new CmdSetLink(tableLink, newTarget, Cat), () => tableLink.GetLink().GetAsSnref().GetShortName());

            // A separate parentless company list with OEM and SUPPLIER that the command puts on
            // the ECU in place of its own.
            VCompanyDataCollection companies = new VCompanyDataCollection(null);
            companies.Add(Named(new VCompanyData(companies), "OEM"));
            companies.Add(Named(new VCompanyData(companies), "SUPPLIER"));
            Show("replace collection", new CmdSetCompanyDataCollection(ecu, companies, Cat), ecuState);
            Show("description", new CmdSetDescriptionContent(ecu, "Engine control", Cat),
                () => ecu.HasDesc() ? ecu.Desc().GetContent() : "no desc");
            // The setter and getter are named as strings, and the new value is "ECU_X".
            Show("by method name", new CmdChangeObject(ecu, Cat, "ECU_X", "SetShortName", "GetShortName"), ecuState);

            // A second ECU config with its own id and one config data, Z, used as the source of
            // the replace macro.
            VEcuConfig source = Named(new VEcuConfig(null), "ECU_V2");
            source.SetId("ID.ECU_V2");
            source.ConfigDataCollection().Add(Named(new VConfigData(null), "Z"));
            // The factory builds one command that replaces ecu's content from source; the view
            // shows whether Undo restores the original.
            Show("macro", CategoryReplace.GetReplaceEcuConfigCommand(source, ecu), ecuState);

            // The separator owns a list of child commands; Show executes and undoes it like any
            // single command.
            CmdSeparatorGeneral separator = new CmdSeparatorGeneral(ecu, CommandSeparatorType.Start);
            separator.Commands.Add(new CmdSetId(ecu, "ID.SORTED", Cat));
            Show("separator", separator, ecuState);
        }
    }
}
