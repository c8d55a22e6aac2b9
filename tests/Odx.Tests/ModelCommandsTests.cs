/*
 * Checks that the undoable edit commands on the ODX model change elements as expected and that
 * Undo puts them back. Each test builds a small element tree with the private helpers and runs
 * Execute. It then checks the model state and, where relevant, the command's CommandName and
 * Comment, and calls Undo to check that the earlier state returns. Some tests cover refusals,
 * where Execute returns false and leaves the model unchanged. Others cover grouped commands
 * (macros, separators) and whole-element replacement through CategoryReplace.
 */
using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.ModelCommands;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Xunit;

namespace Odx.Tests
{
    public class ModelCommandsTests
    {
        /// <summary>
        /// Every command in these tests gets the same category, so no result depends on which
        /// category is passed.
        /// </summary>
        private const ModelCategory Cat = ModelCategory.Diagnostic;

        /// <summary>
        /// Sets the short name and returns the same element, so an element can be created, named
        /// and added in one expression.
        /// </summary>
        private static T Named<T>(T element, string shortName) where T : VQualified
        {
            element.SetShortName(shortName);
            return element;
        }

        /// <summary>
        /// Joins short names with commas in enumeration order, so one string comparison checks both
        /// which entries a collection holds and their order.
        /// </summary>
        private static string Names(IEnumerable<VQualified> elements) => string.Join(",", elements.Select(e => e.GetShortName()));

        /// <summary>
        /// Builds a parameter collection with no parent. Each value is constructed with the
        /// collection as its owner and then added, keeping the given order, so index 0 is the first
        /// name.
        /// </summary>
        private static VParamCollection Params(params string[] names)
        {
            var c = new VParamCollection(null);
            foreach (string n in names) c.Add(Named(new VValue(c), n));
            return c;
        }

        /// <summary>
        /// The ID is "ID." plus the name, e.g. "ID.ECU". Later asserts compare against this to
        /// prove that Undo restored the original ID.
        /// </summary>
        private static VEcuConfig Ecu(string name, params string[] configData)
        {
            var ecu = Named(new VEcuConfig(null), name);
            ecu.SetId("ID." + name);
            foreach (string n in configData) ecu.ConfigDataCollection().Add(Named(new VConfigData(null), n));
            return ecu;
        }

        /// <summary>
        /// Wraps the caption in a dictionary spec through unit spec, then SDG, then the caption
        /// link choice. The caption ID tests can then see whether a spec swap reaches captions
        /// nested at that depth.
        /// </summary>
        private static VConfigDataDictionarySpec Spec(VSdgCaption caption)
        {
            var spec = new VConfigDataDictionarySpec(null);
            spec.SetUnitSpec(new VUnitSpec(spec));
            var sdg = new VSdg(null);
            sdg.SetSdgCaptionLinkSdgCaptionChoice(caption);
            spec.GetUnitSpec().SdgCollection().Add(sdg);
            return spec;
        }

        [Fact]
        public void DeleteFromCollection_UndoAppendsTheEntriesBack()
        {
            var cd = Ecu("ECU", "A", "B", "C").ConfigDataCollection();
            // Deletes A and B from the unordered config-data collection, leaving only C.
            var del = new CmdDelConfigData(cd, new List<VQualified> { cd[0], cd[1] }, Cat);

            Assert.True(del.Execute());
            Assert.Equal("C", Names(cd));
            Assert.Equal("Delete", del.CommandName);
            Assert.Equal("Config Data elements 'A', 'B'", del.Comment);
            Assert.True(del.Undo());
            // Undo on this collection does not restore the old positions. It appends the deleted
            // entries after C in reverse deletion order, so A,B,C becomes C,B,A.
            Assert.Equal("C,B,A", Names(cd));
        }

        [Fact]
        public void DeleteFromOrderedCollection_UndoRestoresTheOldPositions()
        {
            var p = Params("P1", "P2", "P3", "P4");
            // The entries are passed out of index order (P4 before P2) to check that Undo
            // reinserts each one at its own old index whatever the list order.
            var del = new CmdDelParam(p, new List<VQualified> { p[3], p[1] }, Cat);

            Assert.True(del.Execute());
            Assert.Equal("P1,P3", Names(p));
            Assert.True(del.Undo());
            // After deletion the list is P1,P3. Undo puts P2 back at index 1 and P4 at index 3,
            // giving the original order.
            Assert.Equal("P1,P2,P3,P4", Names(p));
        }

        [Fact]
        public void DeleteChild_ByShortNameOrHeldByTheElement()
        {
            var nodes = new VFunctionNodeCollection(null);
            nodes.Add(Named(new VFunctionNode(nodes), "F1"));
            nodes.Add(Named(new VFunctionNode(nodes), "F2"));
            var byName = new CmdDelFunctionNodeByShortName(nodes, "F2", Cat);
            var checksum = new VChecksum(null);
            checksum.SetChecksumAlg("CRC32");
            var alg = new CmdDelChecksumAlg(checksum, Cat);

            // A short name that matches no node is refused, and the collection is left as F1,F2.
            Assert.False(new CmdDelFunctionNodeByShortName(nodes, "NONE", Cat).Execute());
            Assert.True(byName.Execute());
            Assert.Equal("F1", Names(nodes));
            Assert.True(alg.Execute());
            Assert.Null(checksum.GetChecksumAlg());
            // For this command the Comment holds the removed algorithm text.
            Assert.Equal("CRC32", alg.Comment);
            // The Undo return values are not checked here. Only the restored state below is
            // asserted.
            byName.Undo();
            alg.Undo();
            Assert.Equal("F1,F2", Names(nodes));
            Assert.Equal("CRC32", checksum.GetChecksumAlg());
        }

        [Fact]
        public void New_AddsTheElementAndUndoRemovesIt()
        {
            var ecu = Ecu("ECU");
            var company = Named(new VCompanyData(null), "VECTOR");
            var cmd = new CmdNewCompanyData(ecu.CompanyDataCollection(), company, Cat);

            Assert.True(cmd.Execute());
            // Execute makes the collection the new element's parent, not only a member of it.
            Assert.Same(ecu.CompanyDataCollection(), company.GetParent());
            Assert.Equal("New", cmd.CommandName);
            Assert.True(cmd.Undo());
            Assert.Equal(0, ecu.CompanyDataCollection().Count());
        }

        [Fact]
        public void New_ForAValueAlreadyThere_UndoKeepsIt()
        {
            var values = new VComplexValueCollection(null);
            var choices = new VSimpleValueComplexValueChoiceCollection(null);
            var value = new VComplexValue(null);
            values.Add(value);
            choices.Add(value);
            // The value is already in both collections before either command runs.
            var newValue = new CmdNewComplexValue(values, value, Cat);
            var newChoice = new CmdNewValueChoice(choices, value, Cat);

            Assert.True(newValue.Execute() && newChoice.Execute());
            Assert.True(newValue.Undo() && newChoice.Undo());
            // Undo leaves an element that was already present before Execute, so each collection
            // still holds exactly one entry.
            Assert.Equal((1, 1), (values.Count(), choices.Count()));
        }

        [Fact]
        public void Move_SwapsWithTheNeighbourAndRefusesAtTheEnd()
        {
            var p = Params("P1", "P2", "P3");
            // The boolean true means up, so the last parameter P3 swaps with P2.
            var up = new CmdMoveParam(p, p[2], true, Cat);

            Assert.Equal("Move Up", up.CommandName);
            Assert.True(up.Execute());
            Assert.Equal("P1,P3,P2", Names(p));
            Assert.True(up.Undo());
            Assert.Equal("P1,P2,P3", Names(p));
            // Moving the first entry up or the last entry down has no neighbour to swap with. Both
            // are refused, and the order stays unchanged.
            Assert.False(new CmdMoveParam(p, p[0], true, Cat).Execute());
            Assert.False(new CmdMoveParam(p, p[2], false, Cat).Execute());
            Assert.Equal("P1,P2,P3", Names(p));
        }

        [Fact]
        public void SetScalar_WritesTheValueAndUndoWritesTheOldOne()
        {
            var ecu = Ecu("ECU");
            var renamed = new List<string>();
            // The callback gets the old and new name on each change. Execute reports ECU->ECU2,
            // and Undo reports the reverse.
            var cmd = new CmdSetShortName(ecu, "ECU2", Cat, (group, name) => renamed.Add(group + "->" + name));

            Assert.True(cmd.Execute());
            Assert.Equal("ECU2", ecu.GetShortName());
            Assert.Equal("Setting of Shortname", cmd.CommandName);
            Assert.Equal("ECU->ECU2", cmd.Comment);
            Assert.True(cmd.Undo());
            Assert.Equal("ECU", ecu.GetShortName());
            // Execute and Undo each call the callback once, in that order.
            Assert.Equal(new[] { "ECU->ECU2", "ECU2->ECU" }, renamed);
        }

        [Fact]
        public void SetChild_CreatesReplacesAndClears()
        {
            var ecu = Ecu("ECU");
            // Passing an element creates AdminData where none existed. Passing null (below)
            // deletes it, and the CommandName differs between the two cases.
            var create = new CmdSetAdminData(ecu, new VAdminData(ecu), Cat);
            Assert.True(create.Execute());
            Assert.Equal("Creating a new AdminData", create.CommandName);
            var clear = new CmdSetAdminData(ecu, null, Cat);
            Assert.True(clear.Execute());
            Assert.False(ecu.HasAdminData());
            Assert.Equal("Deleting AdminData", clear.CommandName);
            clear.Undo();
            Assert.True(ecu.HasAdminData());
            create.Undo();
            Assert.False(ecu.HasAdminData());
            // Clearing AdminData on a config data element that has none is refused.
            Assert.False(new CmdSetAdminData(new VConfigData(null), null, Cat).Execute());

            // A new spec's captions get IDs after the config's ID; Undo does the same for the old spec's.
            VSdgCaption oldCaption = Named(new VSdgCaption(null), "OLD"), newCaption = Named(new VSdgCaption(null), "NEW");
            ecu.SetConfigDataDictionarySpec(Spec(oldCaption));
            var spec = new CmdSetConfigDataDictionarySpec(ecu, Spec(newCaption), Cat);
            Assert.True(spec.Execute());
            // The new caption's ID is the config ID, a dot, and the caption short name: "ID.ECU" +
            // "." + "NEW". The old caption has no ID yet, because only Undo assigns it.
            Assert.Equal(("ID.ECU.NEW", null), (newCaption.GetId(), oldCaption.GetId()));
            Assert.True(spec.Undo());
            Assert.Equal("ID.ECU.OLD", oldCaption.GetId());

            var offset = new VPosOffset(null);
            VByteStream oldBytes = new VByteStream(offset), newBytes = new VByteStream(offset);
            oldBytes.SetBytes(new byte[] { 0xFF });
            newBytes.SetBytes(new byte[] { 0x01, 0x02 });
            offset.SetPositiveOffset(oldBytes);
            // The tag argument is endOdxTagEnum. The name "Setting of Positive Offset" is still
            // produced while the offset holds the old stream as its positive offset.
            var bytes = new CmdSetByteStream(offset, newBytes, VOdxTagEnum.endOdxTagEnum, Cat);
            Assert.True(bytes.Execute());
            // The Comment shows the old and new bytes as uppercase hex without separators: {0xFF}
            // gives FF and {0x01,0x02} gives 0102.
            Assert.Equal(("Setting of Positive Offset", "FF -> 0102"), (bytes.CommandName, bytes.Comment));
        }

        [Fact]
        public void MoveDatablockLink_DownFromTheEndIsRefusedAndKeepsTheLink()
        {
            var links = new VDatablockLinkCollection(null);
            VDatablockLink first = new VDatablockLink(null), last = new VDatablockLink(null);
            links.Add(first);
            links.Add(last);

            // The boolean false asks to move the last link down. This is refused, and both links
            // stay in place.
            Assert.False(new CmdMoveDatablockRef(links, last, false, Cat).Execute());
            Assert.Equal(new[] { first, last }, links);
            // This overload takes an integer instead of a direction flag. With 1, the first link
            // ends up after the last.
            Assert.True(new CmdMoveDatablockRef(links, first, 1, Cat).Execute());
            Assert.Equal(new[] { last, first }, links);
        }

        [Fact]
        public void ClearDynDefinedMessageLink_WithANullNewLinkAndUndo()
        {
            var info = new VDynIdDefModeInfo(null);
            var read = new VDiagCommLink(info);
            read.SetOdxTag(VOdxTagEnum.READ_DYN_DEFINED_MESSAGE_REF);
            info.SetReadDynDefMessageRef(read);
            // The arguments are the owner, a null new link and the existing read link, so Execute
            // clears the reference.
            var clear = new CmdSetDiagCommLink(info, null, read, Cat);

            Assert.True(clear.Execute());
            Assert.Null(info.GetReadDynDefMessageRef());
            Assert.True(clear.Undo());
            Assert.Same(read, info.GetReadDynDefMessageRef());
        }

        [Fact]
        public void RetargetLink_OnTheElementAndInAProxyCollectionAtTheSamePosition()
        {
            var tableLink = new VTableLink(null);
            var oldRef = new VSnref(tableLink);
            tableLink.SetLink(oldRef);
            // The new SN-REF has no owner. The test checks only that the link object changes and
            // that Undo puts back the same old instance.
            var set = new CmdSetLink(tableLink, new VSnref(null), Cat);
            Assert.True(set.Execute());
            Assert.NotSame(oldRef, tableLink.GetLink());
            Assert.True(set.Undo());
            Assert.Same(oldRef, tableLink.GetLink());

            var proxies = new VDtcProxyCollection(null);
            VDtcLink first = new VDtcLink(proxies), old = new VDtcLink(proxies), replacement = new VDtcLink(null);
            proxies.Add(first);
            proxies.Add(old);
            // The replacement takes the old link's index 1 rather than being appended, and Undo
            // puts the old link back at that index.
            var dtc = new CmdSetDtcLink(proxies, replacement, old, Cat);
            Assert.True(dtc.Execute());
            Assert.Same(replacement, proxies[1]);
            Assert.True(dtc.Undo());
            Assert.Same(old, proxies[1]);
        }

        [Fact]
        public void ReplaceCollection_UndoBringsBackTheOldEntries()
        {
            var ecu = Ecu("ECU");
            ecu.CompanyDataCollection().Add(Named(new VCompanyData(null), "OLD"));
            var replacement = new VCompanyDataCollection(null);
            replacement.Add(Named(new VCompanyData(replacement), "N1"));
            replacement.Add(Named(new VCompanyData(replacement), "N2"));
            // Replaces the ECU's whole company-data collection. The old entry OLD is not merged
            // with N1 and N2.
            var cmd = new CmdSetCompanyDataCollection(ecu, replacement, Cat);

            Assert.True(cmd.Execute());
            Assert.Equal("N1,N2", Names(ecu.CompanyDataCollection()));
            Assert.True(cmd.Undo());
            Assert.Equal("OLD", Names(ecu.CompanyDataCollection()));
        }

        [Fact]
        public void TextLikeContent_IdOidDescriptionLongNameAndTi()
        {
            var ecu = Ecu("ECU");
            var id = new CmdSetId(ecu, "ID.NEW", Cat);
            var oid = new CmdSetOid(ecu, "OID1", Cat);
            // The text contains a "<" to check that it is escaped when stored as description
            // content.
            var desc = new CmdSetDescriptionContent(ecu, "a < b", Cat);
            var longName = new CmdSetLongNameContent(ecu, "Engine", Cat);
            var commands = new Command[] { id, oid, desc, longName };

            Assert.All(commands, c => Assert.True(c.Execute()));
            Assert.Equal("ID.NEW", ecu.GetId());
            Assert.Equal(("New Oid", "OID1"), (oid.CommandName, oid.Comment));
            // The content is wrapped in a p element, and "<" becomes "&lt;".
            Assert.Equal("<p>a &lt; b</p>", ecu.Desc().GetContent());
            Assert.Equal("Engine", ecu.LongName().GetBaseMember());
            // Setting long-name content also gives the long name a non-empty TI.
            Assert.False(string.IsNullOrEmpty(ecu.LongName().GetTi()));
            Assert.All(commands, c => Assert.True(c.Undo()));
            // Each Undo is run in the same order as Execute. Together they bring back the original
            // ID and remove the OID, description and long name that Execute created.
            Assert.Equal(("ID.ECU", false, false, false), (ecu.GetId(), ecu.HasOid(), ecu.HasDesc(), ecu.HasLongName()));
            // A config data element takes no OID, so the command is refused.
            Assert.False(new CmdSetOid(new VConfigData(null), "OID2", Cat).Execute());

            // A TI on an element without a description creates one, and Undo takes it away again.
            var ti = new CmdSetTi(ecu, "TI1", Cat);
            Assert.True(ti.Execute());
            Assert.Equal("TI1", ecu.Desc().GetTi());
            Assert.True(ti.Undo());
            Assert.False(ecu.HasDesc());
        }

        [Fact]
        public void ChangeObjectByMethodName_AndLateBoundToggle()
        {
            var ecu = Ecu("ECU");
            // The command finds the setter and getter by method name. It reads the old value
            // through the getter, so Comment shows ECU->X.
            var change = new CmdChangeObject(ecu, Cat, "X", "SetShortName", "GetShortName");
            Assert.True(change.Execute());
            Assert.Equal(("X", "ECU->X"), (ecu.GetShortName(), change.Comment));
            Assert.True(change.Undo());
            Assert.Equal("ECU", ecu.GetShortName());
            // A setter name that does not exist is refused.
            Assert.False(new CmdChangeObject(ecu, Cat, "X", "SetNothing", "GetShortName").Execute());

            var file = new VDatafile(null);
            // The command toggles the late-bound flag of a data file that starts as false.
            var late = new CmdChangeLateBoundDatafile(file, Cat);
            Assert.True(late.Execute());
            Assert.True(file.IsLateboundDatafile());
            Assert.True(late.Undo());
            Assert.False(file.IsLateboundDatafile());
        }

        [Fact]
        public void Macro_RunsInOrderAndUndoesInReverse()
        {
            var ecu = Ecu("ECU");
            // The macro holds two renames. Execute leaves the name from the last one, and Undo has
            // to unwind both to get back to ECU.
            var macro = new CmdMacroGeneral(ecu, Cat);
            macro.Add(new CmdSetShortName(ecu, "M1", Cat));
            macro.Add(new CmdSetShortName(ecu, "M2", Cat));

            Assert.True(macro.Execute());
            Assert.Equal("M2", ecu.GetShortName());
            Assert.True(macro.Undo());
            Assert.Equal("ECU", ecu.GetShortName());
        }

        [Fact]
        public void ReplaceEcuConfig_IsOneMacroStepAndNullWhenNothingDiffers()
        {
            var target = Ecu("ECU", "A", "B");
            // Replacing the target with a different ECU config is built as one macro. Its Comment
            // is the target's current short name, ECU.
            var macro = CategoryReplace.GetReplaceEcuConfigCommand(Ecu("NEW", "Z"), target);

            Assert.Equal(("Replace OdxCategory EcuConfig", "ECU"), (macro.CommandName, macro.Comment));
            Assert.True(macro.Execute());
            Assert.Equal(("NEW", "ID.NEW", "Z"), (target.GetShortName(), target.GetId(), Names(target.ConfigDataCollection())));
            Assert.True(macro.Undo());
            Assert.Equal(("ECU", "ID.ECU"), (target.GetShortName(), target.GetId()));
            // Undo brings back A and B but their order is not asserted, so the names are sorted
            // before the comparison.
            Assert.Equal("A,B", string.Join(",", Names(target.ConfigDataCollection()).Split(',').OrderBy(n => n)));
            VComparamSpec s1 = Named(new VComparamSpec(null), "S"), s2 = Named(new VComparamSpec(null), "S");
            s1.SetId("ID.S");
            s2.SetId("ID.S");
            // Two specs with the same short name and ID have nothing to replace, so no command is
            // returned.
            Assert.Null(CategoryReplace.GetReplaceComparamSpecCommand(s1, s2));
        }

        [Fact]
        public void Separator_ExecutesItsCommandsAndUndoesThem()
        {
            var ecu = Ecu("ECU");
            // A separator of type End runs its listed commands in order, so the second ID wins,
            // and Undo returns to ID.ECU.
            var separator = new CmdSeparatorGeneral(ecu, CommandSeparatorType.End);
            separator.Commands.Add(new CmdSetId(ecu, "ID.1", Cat));
            separator.Commands.Add(new CmdSetId(ecu, "ID.2", Cat));

            Assert.True(separator.Execute());
            Assert.Equal("ID.2", ecu.GetId());
            Assert.True(separator.Undo());
            Assert.Equal("ID.ECU", ecu.GetId());
        }

        [Fact]
        public void NullInput_IsRefusedWithoutAChange()
        {
            // Each case passes null, or an element not in the collection, where the command needs
            // a real target. Each Execute returns false.
            Assert.False(new CmdDelCompanyData(null, null, Cat).Execute());
            Assert.False(new CmdSetLongNameContent(null, "x", Cat).Execute());
            Assert.False(new CmdSetRelationType(new VCommRelation(null), null, Cat).Execute());
            Assert.False(new CmdMoveParam(Params("P1", "P2"), null, false, Cat).Execute());
            Assert.False(new CmdSetDtcLink(new VDtcProxyCollection(null), new VDtcLink(null), null, Cat).Execute());
            // This value was never added to the collection, so deleting it is refused.
            Assert.False(new CmdDelParam(Params("P1"), new List<VQualified> { Named(new VValue(null), "OTHER") }, Cat).Execute());
        }

        [Fact]
        public void Undo_RestoresTheStateReadByTheLastExecute()
        {
            var limit = new VLimit(null);
            limit.SetIntervalType(VLimit.VIntervalType.OPEN);
            // The limit starts OPEN. After this content is set the test expects INFINITE.
            var content = new CmdSetLimitContent(limit, "5", Cat);
            content.Execute();
            Assert.Equal(VLimit.VIntervalType.INFINITE, limit.GetIntervalType());
            content.Undo();
            // The interval type is changed between runs. The second Execute must read CLOSED again
            // rather than reuse OPEN from the first run.
            limit.SetIntervalType(VLimit.VIntervalType.CLOSED);
            content.Execute();
            content.Undo();
            Assert.Equal(VLimit.VIntervalType.CLOSED, limit.GetIntervalType());

            var audience = new VAudience(null);
            audience.IsSupplier(true);
            // The flag is already true. Undo leaves it true because the old value was read at
            // Execute.
            var flag = new CmdSetAudienceFlag(audience, CmdSetAudienceFlag.Enum_AudienceFlag.IsSupplier, true, Cat);
            flag.Execute();
            flag.Undo();
            Assert.True(audience.IsSupplier());

            // The write flag picks an option item's WRITE-AUDIENCE; READ-AUDIENCE stays as it was.
            var option = new VOptionItem(null);
            option.SetWriteAudience(audience);
            var write = new CmdSetAudience(option, new VAudience(option), true, Cat);
            Assert.True(write.Execute());
            Assert.Equal(("Set Audience", false), (write.CommandName, option.HasReadAudience()));
            Assert.NotSame(audience, option.GetWriteAudience());
            Assert.True(write.Undo());
            Assert.Same(audience, option.GetWriteAudience());

            var relation = new VCommRelation(null);
            // The relation starts with no type, and Undo returns it to null.
            var relationType = new CmdSetRelationType(relation, "CURR", Cat);
            Assert.True(relationType.Execute());
            Assert.True(relationType.Undo());
            Assert.Null(relation.GetRelationType());

            var checksum = new VChecksum(null);
            var alg = new CmdSetChecksumAlg(checksum, "CRC16", Cat);
            alg.Execute();
            // The Comment holds the new algorithm name.
            Assert.Equal(("New Checksum's Algorithm", "CRC16"), (alg.CommandName, alg.Comment));
        }

        [Fact]
        public void SetOneKindOfChoice_UndoRestoresAChoiceOfAnotherKind()
        {
            var compu = new VCompuInternalToPhys(null);
            var scales = new VCompuScaleCollection(compu);
            compu.SetCompuScalesProgCodeChoice(scales);
            // The scales and the ProgCode share one choice slot. Setting ProgCode replaces the
            // scales object.
            var progCode = new CmdSetProgCode(compu, new VProgCode(compu), Cat);
            Assert.True(progCode.Execute() && progCode.Undo());
            // Undo puts back the same scales instance, not just any choice of that kind.
            Assert.Same(scales, compu.GetCompuScalesProgCodeChoice());

            var comparam = new VComparamRef(null);
            var complex = new VComplexValue(comparam);
            comparam.SetSimpleValueComplexValueChoice(complex);
            // The simple value takes the slot held by a complex value, and Undo must bring back
            // the complex one.
            var simple = new CmdSetSimpleValue(comparam, new VSimpleValue(comparam), Cat);
            Assert.True(simple.Execute() && simple.Undo());
            Assert.Same(complex, comparam.GetSimpleValueComplexValueChoice());

            var key = new VTableKey(null);
            var toTable = new VOdxlinkToTable(key);
            key.SetOdxlinkToTableSnrefToTableTableRowRefChoice(toTable);
            // The table key's choice starts as an ODXLINK to a table. Setting a row link replaces
            // it, and Undo restores that same link.
            var rowLink = new CmdSetTableRowLink(key, new VTableRowLink(key), Cat);
            Assert.True(rowLink.Execute() && rowLink.Undo());
            Assert.Same(toTable, key.GetOdxlinkToTableSnrefToTableTableRowRefChoice());
        }
    }
}
