/*
 * Builds the table of output assignments and shows it in a grid. InitDGVOutputCollection is the
 * entry point. It first refills the static OPAssignments collection, keyed by each assignment's
 * Title, with outputs 01–80 always and later blocks only when SessionData.CurrentVersion() allows
 * them. It then adds one grid row per collection entry. The grid is built from OPAssignments, so
 * the collection must be filled first. Every method swallows its own exceptions, so a failure
 * leaves whatever was added up to that point in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrinoZa;
using PrinoZa.Versioning;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    public partial class MappableInputsOutputs : UserControl
    {
        /// <summary>
        /// Static, so the collection it fills is shared by every instance of the control. Calling
        /// it again replaces the shared contents for all of them. The final size depends on the
        /// session version: 80 entries below 2.1.3, 98 from 2.1.3, 100 from 2.1.6 and 110 from
        /// 2.5.8 or with no version. Any exception, including one from Add, is caught and dropped.
        /// The collection then keeps the entries added before the throw, and the caller is not
        /// told.
        /// </summary>
        private static void InitOutPutAssignmentCollection()
        {
            try
            {
                // Clearing first means a repeat call starts from an empty collection. Without it,
                // re-adding the same Titles would hit keys that are already present.
                OPAssignments.Clear();
                // Each entry's key is the assignment's own Title property, not the number in its
                // type name. The grid later shows that key as the row's text, so two assignments
                // with the same Title cannot both be added.
                Output01Assignment _01 = new Output01Assignment();
                OPAssignments.Add(_01.Title, _01);
                Output02Assignment _02 = new Output02Assignment();
                OPAssignments.Add(_02.Title, _02);
                Output03Assignment _03 = new Output03Assignment();
                OPAssignments.Add(_03.Title, _03);
                Output04Assignment _04 = new Output04Assignment();
                OPAssignments.Add(_04.Title, _04);
                Output05Assignment _05 = new Output05Assignment();
                OPAssignments.Add(_05.Title, _05);
                Output06Assignment _06 = new Output06Assignment();
                OPAssignments.Add(_06.Title, _06);
                Output07Assignment _07 = new Output07Assignment();
                OPAssignments.Add(_07.Title, _07);
                Output08Assignment _08 = new Output08Assignment();
                OPAssignments.Add(_08.Title, _08);
                Output09Assignment _09 = new Output09Assignment();
                OPAssignments.Add(_09.Title, _09);
                Output10Assignment _10 = new Output10Assignment();
                OPAssignments.Add(_10.Title, _10);
                Output11Assignment _11 = new Output11Assignment();
                OPAssignments.Add(_11.Title, _11);

                // Outputs 12 through 80 continue the unconditional block. Every session gets these
                // regardless of version.
                Output12Assignment _12 = new Output12Assignment();
                OPAssignments.Add(_12.Title, _12);
                Output13Assignment _13 = new Output13Assignment();
                OPAssignments.Add(_13.Title, _13);
                Output14Assignment _14 = new Output14Assignment();
                OPAssignments.Add(_14.Title, _14);
                Output15Assignment _15 = new Output15Assignment();
                OPAssignments.Add(_15.Title, _15);
                Output16Assignment _16 = new Output16Assignment();
                OPAssignments.Add(_16.Title, _16);
                Output17Assignment _17 = new Output17Assignment();
                OPAssignments.Add(_17.Title, _17);
                Output18Assignment _18 = new Output18Assignment();
                OPAssignments.Add(_18.Title, _18);
                Output19Assignment _19 = new Output19Assignment();
                OPAssignments.Add(_19.Title, _19);
                Output20Assignment _20 = new Output20Assignment();
                OPAssignments.Add(_20.Title, _20);
                Output21Assignment _21 = new Output21Assignment();
                OPAssignments.Add(_21.Title, _21);
                Output22Assignment _22 = new Output22Assignment();
                OPAssignments.Add(_22.Title, _22);
                Output23Assignment _23 = new Output23Assignment();
                OPAssignments.Add(_23.Title, _23);
                Output24Assignment _24 = new Output24Assignment();
                OPAssignments.Add(_24.Title, _24);
                Output25Assignment _25 = new Output25Assignment();
                OPAssignments.Add(_25.Title, _25);
                Output26Assignment _26 = new Output26Assignment();
                OPAssignments.Add(_26.Title, _26);
                Output27Assignment _27 = new Output27Assignment();
                OPAssignments.Add(_27.Title, _27);
                Output28Assignment _28 = new Output28Assignment();
                OPAssignments.Add(_28.Title, _28);
                Output29Assignment _29 = new Output29Assignment();
                OPAssignments.Add(_29.Title, _29);
                Output30Assignment _30 = new Output30Assignment();
                OPAssignments.Add(_30.Title, _30);
                Output31Assignment _31 = new Output31Assignment();
                OPAssignments.Add(_31.Title, _31);
                Output32Assignment _32 = new Output32Assignment();
                OPAssignments.Add(_32.Title, _32);
                Output33Assignment _33 = new Output33Assignment();
                OPAssignments.Add(_33.Title, _33);
                Output34Assignment _34 = new Output34Assignment();
                OPAssignments.Add(_34.Title, _34);
                Output35Assignment _35 = new Output35Assignment();
                OPAssignments.Add(_35.Title, _35);
                Output36Assignment _36 = new Output36Assignment();
                OPAssignments.Add(_36.Title, _36);
                Output37Assignment _37 = new Output37Assignment();
                OPAssignments.Add(_37.Title, _37);
                Output38Assignment _38 = new Output38Assignment();
                OPAssignments.Add(_38.Title, _38);
                Output39Assignment _39 = new Output39Assignment();
                OPAssignments.Add(_39.Title, _39);
                Output40Assignment _40 = new Output40Assignment();
                OPAssignments.Add(_40.Title, _40);
                Output41Assignment _41 = new Output41Assignment();
                OPAssignments.Add(_41.Title, _41);
                Output42Assignment _42 = new Output42Assignment();
                OPAssignments.Add(_42.Title, _42);
                Output43Assignment _43 = new Output43Assignment();
                OPAssignments.Add(_43.Title, _43);
                Output44Assignment _44 = new Output44Assignment();
                OPAssignments.Add(_44.Title, _44);
                Output45Assignment _45 = new Output45Assignment();
                OPAssignments.Add(_45.Title, _45);
                Output46Assignment _46 = new Output46Assignment();
                OPAssignments.Add(_46.Title, _46);
                Output47Assignment _47 = new Output47Assignment();
                OPAssignments.Add(_47.Title, _47);
                Output48Assignment _48 = new Output48Assignment();
                OPAssignments.Add(_48.Title, _48);
                Output49Assignment _49 = new Output49Assignment();
                OPAssignments.Add(_49.Title, _49);
                Output50Assignment _50 = new Output50Assignment();
                OPAssignments.Add(_50.Title, _50);
                Output51Assignment _51 = new Output51Assignment();
                OPAssignments.Add(_51.Title, _51);
                Output52Assignment _52 = new Output52Assignment();
                OPAssignments.Add(_52.Title, _52);
                Output53Assignment _53 = new Output53Assignment();
                OPAssignments.Add(_53.Title, _53);
                Output54Assignment _54 = new Output54Assignment();
                OPAssignments.Add(_54.Title, _54);
                Output55Assignment _55 = new Output55Assignment();
                OPAssignments.Add(_55.Title, _55);
                Output56Assignment _56 = new Output56Assignment();
                OPAssignments.Add(_56.Title, _56);
                Output57Assignment _57 = new Output57Assignment();
                OPAssignments.Add(_57.Title, _57);
                Output58Assignment _58 = new Output58Assignment();
                OPAssignments.Add(_58.Title, _58);
                Output59Assignment _59 = new Output59Assignment();
                OPAssignments.Add(_59.Title, _59);
                Output60Assignment _60 = new Output60Assignment();
                OPAssignments.Add(_60.Title, _60);
                Output61Assignment _61 = new Output61Assignment();
                OPAssignments.Add(_61.Title, _61);
                Output62Assignment _62 = new Output62Assignment();
                OPAssignments.Add(_62.Title, _62);
                Output63Assignment _63 = new Output63Assignment();
                OPAssignments.Add(_63.Title, _63);
                Output64Assignment _64 = new Output64Assignment();
                OPAssignments.Add(_64.Title, _64);
                Output65Assignment _65 = new Output65Assignment();
                OPAssignments.Add(_65.Title, _65);
                Output66Assignment _66 = new Output66Assignment();
                OPAssignments.Add(_66.Title, _66);
                Output67Assignment _67 = new Output67Assignment();
                OPAssignments.Add(_67.Title, _67);
                Output68Assignment _68 = new Output68Assignment();
                OPAssignments.Add(_68.Title, _68);
                Output69Assignment _69 = new Output69Assignment();
                OPAssignments.Add(_69.Title, _69);
                Output70Assignment _70 = new Output70Assignment();
                OPAssignments.Add(_70.Title, _70);
                Output71Assignment _71 = new Output71Assignment();
                OPAssignments.Add(_71.Title, _71);
                Output72Assignment _72 = new Output72Assignment();
                OPAssignments.Add(_72.Title, _72);
                Output73Assignment _73 = new Output73Assignment();
                OPAssignments.Add(_73.Title, _73);
                Output74Assignment _74 = new Output74Assignment();
                OPAssignments.Add(_74.Title, _74);
                Output75Assignment _75 = new Output75Assignment();
                OPAssignments.Add(_75.Title, _75);
                Output76Assignment _76 = new Output76Assignment();
                OPAssignments.Add(_76.Title, _76);
                Output77Assignment _77 = new Output77Assignment();
                OPAssignments.Add(_77.Title, _77);
                Output78Assignment _78 = new Output78Assignment();
                OPAssignments.Add(_78.Title, _78);
                Output79Assignment _79 = new Output79Assignment();
                OPAssignments.Add(_79.Title, _79);
                Output80Assignment _80 = new Output80Assignment();
                OPAssignments.Add(_80.Title, _80);


                // These flags start false so that a version below every threshold adds nothing
                // beyond output 80. The block each flag controls is set by the code, not by the
                // flag's name. Support_81_90 adds outputs 81–98, Support_99_110 adds 99–100 and
                // Support_101_110 adds 101–110.
                bool Support_81_90 = false;
                bool Support_99_110 = false;
                bool Support_101_110 = false;

                // The version is read once here, and the same value drives all three comparisons
                // below.
                VersionNumber version = SessionData.CurrentVersion();

                // The cast to object makes this a plain reference check, so it bypasses any ==
                // operator VersionNumber may define. A null version turns on every optional block,
                // giving the full 110 outputs.
                if ((object)version == null)
                {
                    Support_81_90 = true;
                    Support_99_110 = true;
                    Support_101_110 = true;
                }
                else
                {
                    // This relies on VersionNumber's >= operator. For example, 2.1.3 or 2.2.0 sets
                    // the flag, while 2.1.2 clears it.
                    if (version >= new VersionNumber(2, 1, 3))
                        Support_81_90 = true;
                    else
                        Support_81_90 = false;

                    // This threshold is independent of the one above; each flag is computed on its
                    // own. For example, version 2.1.5 passes 2.1.3 but fails 2.1.6. That session
                    // gets outputs 1–98 but not 99–100.
                    if (version >= new VersionNumber(2, 1, 6))
                        Support_99_110 = true;
                    else
                        Support_99_110 = false;

                    // For example, version 2.5.7 passes the first two checks but not this one,
                    // which leaves the collection at 100 entries. Version 2.5.8 or later reaches
                    // 110.
                    if (version >= new VersionNumber(2, 5, 8))
                        Support_101_110 = true;
                    else
                        Support_101_110 = false;
                }

                // This adds eighteen outputs, 81 through 98, under one flag. Outputs 99 and 100
                // are handled separately by the next block.
                if (Support_81_90)
                {
                    Output81Assignment _81 = new Output81Assignment();
                    OPAssignments.Add(_81.Title, _81);
                    Output82Assignment _82 = new Output82Assignment();
                    OPAssignments.Add(_82.Title, _82);
                    Output83Assignment _83 = new Output83Assignment();
                    OPAssignments.Add(_83.Title, _83);
                    Output84Assignment _84 = new Output84Assignment();
                    OPAssignments.Add(_84.Title, _84);
                    Output85Assignment _85 = new Output85Assignment();
                    OPAssignments.Add(_85.Title, _85);
                    Output86Assignment _86 = new Output86Assignment();
                    OPAssignments.Add(_86.Title, _86);
                    Output87Assignment _87 = new Output87Assignment();
                    OPAssignments.Add(_87.Title, _87);
                    Output88Assignment _88 = new Output88Assignment();
                    OPAssignments.Add(_88.Title, _88);
                    Output89Assignment _89 = new Output89Assignment();
                    OPAssignments.Add(_89.Title, _89);
                    Output90Assignment _90 = new Output90Assignment();
                    OPAssignments.Add(_90.Title, _90);
                    Output91Assignment _91 = new Output91Assignment();
                    OPAssignments.Add(_91.Title, _91);
                    Output92Assignment _92 = new Output92Assignment();
                    OPAssignments.Add(_92.Title, _92);
                    Output93Assignment _93 = new Output93Assignment();
                    OPAssignments.Add(_93.Title, _93);
                    Output94Assignment _94 = new Output94Assignment();
                    OPAssignments.Add(_94.Title, _94);
                    Output95Assignment _95 = new Output95Assignment();
                    OPAssignments.Add(_95.Title, _95);
                    Output96Assignment _96 = new Output96Assignment();
                    OPAssignments.Add(_96.Title, _96);
                    Output97Assignment _97 = new Output97Assignment();
                    OPAssignments.Add(_97.Title, _97);
                    Output98Assignment _98 = new Output98Assignment();
                    OPAssignments.Add(_98.Title, _98);
                }

                // This block adds only outputs 99 and 100, even though its flag name covers a
                // wider range.
                if (Support_99_110)
                {
                    Output99Assignment _99 = new Output99Assignment();
                    OPAssignments.Add(_99.Title, _99);
                    Output100Assignment _100 = new Output100Assignment();
                    OPAssignments.Add(_100.Title, _100);
                }

                // This is the last and highest threshold. These ten outputs are appended after the
                // other optional blocks.
                if (Support_101_110)
                {
                    Output101Assignment _101 = new Output101Assignment();
                    OPAssignments.Add(_101.Title, _101);
                    Output102Assignment _102 = new Output102Assignment();
                    OPAssignments.Add(_102.Title, _102);
                    Output103Assignment _103 = new Output103Assignment();
                    OPAssignments.Add(_103.Title, _103);
                    Output104Assignment _104 = new Output104Assignment();
                    OPAssignments.Add(_104.Title, _104);
                    Output105Assignment _105 = new Output105Assignment();
                    OPAssignments.Add(_105.Title, _105);
                    Output106Assignment _106 = new Output106Assignment();
                    OPAssignments.Add(_106.Title, _106);
                    Output107Assignment _107 = new Output107Assignment();
                    OPAssignments.Add(_107.Title, _107);
                    Output108Assignment _108 = new Output108Assignment();
                    OPAssignments.Add(_108.Title, _108);
                    Output109Assignment _109 = new Output109Assignment();
                    OPAssignments.Add(_109.Title, _109);
                    Output110Assignment _110 = new Output110Assignment();
                    OPAssignments.Add(_110.Title, _110);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the two steps in the order they depend on each other: fill the shared collection,
        /// then build grid rows from it. Reversing them would build the grid from an empty or
        /// outdated collection. Both called methods catch their own exceptions, so this outer
        /// handler catches little beyond what they let through.
        /// </summary>
        private void InitDGVOutputCollection()
        {
            try
            {
                // This is a static call, so it rebuilds the collection shared across instances
                // before this instance reads it.
                InitOutPutAssignmentCollection();

                // By this point OPAssignments holds 80 to 110 entries, depending on the version
                // checks above.
                InitializeDigitalOPDGV();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Appends one grid row per entry in OPAssignments, in the collection's enumeration order.
        /// It does not remove rows the grid already holds. The RowEnter handler is detached for the
        /// duration, so adding rows cannot run row-selection logic against half-built rows. It is
        /// reattached in the finally block whether or not an exception occurred.
        /// </summary>
        private void InitializeDigitalOPDGV()
        {
            try
            {
                // Removing a handler that is not attached does nothing in .NET event semantics.
                // This line is therefore harmless even on a first call.
                dataGridViewEX.RowEnter -= dataGridViewEX_RowEnter;
                foreach (KeyValuePair<string, OutputAssignment> kvp in OPAssignments)
                {
                    // The row gets six cell values: the assignment's Title key in the first cell
                    // and false in each of the other five. The grid is assumed to have at least
                    // six columns to receive them. The returned index is the new row's position,
                    // used on the next lines.
                    int ndx = dataGridViewEX.Rows.Add(kvp.Key, false, false, false, false, false);

                    // Storing the assignment object in the row's Tag lets other code reach the
                    // full assignment from a row. It does not have to look the Title up in the
                    // collection again.
                    dataGridViewEX.Rows[ndx].Tag = kvp.Value;

                    // Assignments marked not Visible still get a row, which is then hidden. The
                    // number of rows therefore always matches the number of collection entries,
                    // even though fewer rows are shown.
                    if (!(kvp.Value).Visible)
                    {
                        dataGridViewEX.Rows[ndx].Visible = false;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Reattaching in finally restores the handler even if adding a row threw midway.
                // This always leaves one subscription from this method, whether or not the handler
                // was attached before the call.
                dataGridViewEX.RowEnter += dataGridViewEX_RowEnter;
            }
        }
    }
}
