/*
 * Opens a spec, from a file path or an already loaded Specification, starts the cutting
 * optimization, and lets the user step between optimization groups held in three parallel
 * collections (_optimizationBeams, OptimizationWaste, _optimizationCutRes) indexed by
 * _optimizationIndex. A piece is moved between stock beams in two steps: panelBeams_MouseDown
 * records _origin, then PanelBeamsMouseUp records _destination, edits lengths, waste and cut
 * results in step, and redraws with DrawOptimization. Saving first checks for negative waste. The
 * purchase and plate lists print one page per print-page call and resume from fields (_iRow,
 * _pagecnt, _oid, _sid) that PrintPurchase and UpdatePlateCutList reset before each run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Util;
using Application = System.Windows.Forms.Application;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using TextBox = System.Windows.Forms.TextBox;

namespace Optimization {
    public partial class CuttingOpt : UserControl {

        /// <summary>
        /// Lists every spec row whose Category is "Plåt" in lvPurchase by walking each thing
        /// group's row list and casting each row to Thing. The subitems are profile, dimension,
        /// quality, length, the quantity twice (PrtDoc2PrintPage prints index 5 and falls back to
        /// index 4), and then the kind letter; index 7 is not set. Items are only appended and
        /// lvPurchase is never cleared here, so every call adds another set. A row that can't be
        /// cast throws, which ends the listing at that row and is only logged.
        /// </summary>
        private void AddPlates() {
            try
            {
                ListViewItem item = null;
                var strVal = new string[8];

                // List The Plates
                foreach (VelmeNix.SpecObject.ThingGroup aGroup in _theSpec.thingGroupsArray) {
                    foreach (VelmeNix.SpecObject.SpecRow row in aGroup.theRowList) {
                        if (((VelmeNix.SpecObject.Thing)row).Category == "Plåt") {
                            strVal[0] = ((VelmeNix.SpecObject.Thing)row).Profile;
                            strVal[1] = ((VelmeNix.SpecObject.Thing)row).Dimension;
                            strVal[2] = ((VelmeNix.SpecObject.Thing)row).Quality;
                            strVal[3] = ((VelmeNix.SpecObject.Thing)row).Length.ToString();
                            strVal[4] = row.Quantity.ToString();
                            strVal[5] = row.Quantity.ToString();
                            strVal[6] = "Plåt";
                            strVal[6] = "P";
                            item = new ListViewItem(strVal);
                            lvPurchase.Items.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Debug(ex, Application.ProductVersion);
            }
        }

        /*
         *  Print The Purchase List
         */
        private void PrintPurchase() {
            // Resets the purchase-print state and prints prtDoc2 if the user confirms the dialog.
            // PrtDoc2PrintPage carries totalWeight, purchaseList, _iRow and _pagecnt across pages,
            // so they are zeroed here; otherwise a second print would index past the last list
            // row, keep counting pages and sum the weight twice.
            try
            {
                totalWeight = 0;
                // The print-page handler appends one array per printed row to purchaseList, so
                // clearing it first keeps only the rows of this print; a null list is left null.
                if (_theSpec.purchaseList != null)
                    _theSpec.purchaseList.Clear();

                _iRow = 0; //Räknare för att hålla koll på raderna i Inköpslistan.
                _pagecnt = 0; //Sidräknare

                prtDialog.Document = prtDoc2;
                prtDialog.Document.DocumentName = "Inköpslista";
                // When the dialog is cancelled nothing prints, but the counters above have already
                // been reset.
                if (prtDialog.ShowDialog() == DialogResult.OK)
                {
                    // Mono's preview leaves its own print controller on the document.
                    prtDoc2.PrintController = new System.Drawing.Printing.StandardPrintController();
                    prtDoc2.Print();
                }
            }
            catch (Exception e)
            {
                logger.Debug(e, "",true);
            }
        }

        /// <summary>
        /// Opens a spec file through openFileCtrl, which reports back through FileCallbackV1. The
        /// toolbar title takes the part of the path after the last backslash, e.g. "dir\\hall.spc"
        /// gives "hall.spc"; without a backslash LastIndexOf gives -1, pos becomes 0 and the whole
        /// name is used.
        /// </summary>
        private void OpenContentsChoiceBeforeOpt(string fileName) {
            try {
                _fileName = fileName;

                //Set the toolbar title
                int pos = fileName.LastIndexOf("\\") + 1;
                string prefix = fileName.Substring(pos, fileName.Length - pos);

                gbToolbar.Text = @"Kapoptimering - " + prefix;

                //Initialize ObreTraFileControl Class
                openFileCtrl.FilePath = fileName;
                openFileCtrl.FileCallbackV1 = FileCallbackV1;
                openFileCtrl.OpenSelectedFile();
            }
            catch (Exception ex)
            {
                logger.Debug(ex, Application.ProductVersion);
            }

            // The steps after the try run even when opening failed and was only logged. Here the
            // optimization runs only for "Granska"; for other operations it isn't started by this
            // method.
            _graphicUserInteface = true;

            FillCheckListBox();

            // _revise is only ever set to true here, never cleared, so an earlier true value
            // survives any other operation.
            if (_theOperation == "Modify" || _theOperation == "Granska")
                _revise = true;
            if (_theOperation == "Granska")
            {
                RunOptimization();
                ShowWorkOrder();
                AddPlates();
            }
        }

        /// <summary>
        /// Variant for an already loaded Specification. Unlike the file variant, it loads the
        /// optimization data itself and always calls RunOptimization. Only the title step is inside
        /// the try, so an exception from the later calls is not caught here.
        /// </summary>
        private void OpenContentsChoiceBeforeOptimization(VelmeNix.SpecObject.Specification specification) {
            try
            {
                gbToolbar.Text = @"Kapoptimering - " + specification.ObjectName;
            }
            catch (Exception ex)
            {
                logger.Debug(ex,Application.ProductVersion);
            }
            _graphicUserInteface = true;

            LoadOptimizatonData();
            FillCheckListBox();
            if (_theOperation == "Modify" || _theOperation == "Granska")
                _revise = true;

            RunOptimization();

            // In review mode the work order and the plate list follow the run; AddPlates appends
            // to lvPurchase on each call.
            if (_theOperation == "Granska")
            {
                ShowWorkOrder();
                AddPlates();
            }
        }

        /*
         * Update Plåtlista.
         */
        private void UpdatePlateCutList() {
            // Restarts the plate-list preview from its first page. PrtDoc3PrintPage resumes from
            // _oid and _sid and builds its page head only while _pagecnt is 0. Without zeroing
            // them, a new preview would resume after the last plate and print the header with no
            // plate rows.
            try
            {
                _oid = 0;
                _sbid = 0;
                _bid = 0;
                _sid = 0;
                _pagecnt = 0; //Sidräknare
                prtPreview.Document = prtDoc3;
                prtPreview.InvalidatePreview(); // Mono keeps the old pages when Document is set again.
                prtPreview.Refresh();
            }
            catch (Exception x)
            {
                logger.Debug(x);
            }
        }

        /* Set Default Values */
        private void SetDefaultValues() {
            // Reads the saw width from the first line and the over measure from the second line of
            // default.ini, in the ProgramData folder taken from the registry. An empty line keeps
            // the current value. For example, lines "3" and "25" give SawWidth 3 and OverMeasure
            // 25. A file holding only "4" makes the second ReadLine return null, Int32.Parse
            // throws, and the catch sets SawWidth 5 and OverMeasure 30, replacing the 4. When the
            // file is missing, nothing here changes.
            var dataPath = RegistryHelper.GetValue("ProgramData", RegKey.Paths);

            var fName = $"{dataPath}\\default.ini";

            if (File.Exists(fName)) {
                try {
                    string inLine = "";
                    var myFile = File.OpenText(fName);

                    inLine = myFile.ReadLine();

                    if (inLine != "")
                        SawWidth = Int32.Parse(inLine);

                    inLine = myFile.ReadLine();

                    if (inLine != "")
                        OverMeasure = Int32.Parse(inLine);

                    myFile.Close();
                    // -1 marks no selected row; PanelBeamsMouseUp treats a negative destination or
                    // origin row as no selection. These two lines are skipped when a parse throws.
                    _destination.Row = -1;
                    _origin.Row = -1;
                } catch (Exception ex) {
                    SawWidth = 5;
                    OverMeasure = 30;
                    logger.Debug(ex, "1");
                }
            }
        }

        #region [SINGELOPT]

        /// <summary>
        /// Each optimize button first drops both picks, so no pick made on the layout being
        /// replaced stays set. The five beam buttons then pass 0 through 4 to OptimizeSingleLength.
        /// </summary>
        private void BtnDoOptimizeClick(object sender, EventArgs e)
        {
            _origin.UnsetDestination();
            _destination.UnsetDestination();
            DoOptimize();
        }

        private void BtnBeam1Click(object sender, EventArgs e)
        {
            _origin.UnsetDestination();
            _destination.UnsetDestination();
            OptimizeSingleLength(0);
        }

        private void BtnBeam2Click(object sender, EventArgs e)
        {
            _origin.UnsetDestination();
            _destination.UnsetDestination();
            OptimizeSingleLength(1);
        }

        private void BtnBeam3Click(object sender, EventArgs e)
        {
            _origin.UnsetDestination();
            _destination.UnsetDestination();
            OptimizeSingleLength(2);
        }

        private void BtnBeam4Click(object sender, EventArgs e)
        {
            _origin.UnsetDestination();
            _destination.UnsetDestination();
            OptimizeSingleLength(3);
        }

        private void BtnBeam5Click(object sender, EventArgs e)
        {
            _origin.UnsetDestination();
            _destination.UnsetDestination();
            OptimizeSingleLength(4);
        }

        #endregion

        private void GbToolbarPaint(object sender, PaintEventArgs e) {
            try {
                // Redraws only when the first waste entry is positive and a layout exists. Every
                // repaint that draws also clears both picks. Any exception, including one from a
                // null _waste, is swallowed and nothing more is drawn.
                if ((_waste[0, 0] > 0) && (_optArr != null)) {
                    _origin.UnsetDestination();
                    _destination.UnsetDestination();
                    DrawOptimization(_optArr,_cutResult);
                }
            } catch {
                // do nothing
            }
        }


    
        /* Navigation and optimization */
        private void BtnNextBeamGrpClick(object sender, EventArgs e)
        {
            // When NextBeamGroup allows the step, loads the layout, waste and cut results for the
            // new _optimizationIndex. The three collections are parallel: entry n in each belongs
            // to the same group, so all three are read with the same index.
            if (NextBeamGroup()){
                _optArr = (int[,])_optimizationBeams[_optimizationIndex];
                _waste = (int[,])OptimizationWaste[_optimizationIndex];
                _cutResult = (VelmeNix.SpecObject.CutResultClass)_optimizationCutRes[_optimizationIndex];

                if (_optArr != null)
                {
                    _origin.UnsetDestination();    // Ny
                    _destination.UnsetDestination(); // Ny
                    DrawOptimization(_optArr,_cutResult);
                }
                else
                {
                    MessageBox.Show(this, @"Ett fel upstod" + "\n" + @"Optimeringen kan ej slutföras", @"Optimeringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                lblCurrentBeams.Text = _currentOptData.Profile + " - " + _currentOptData.Dimension + @" " + _currentOptData.Quality;
                // Next is disabled at the last group and Previous is enabled, since a step forward
                // always leaves a group behind. For example, with 3 groups, reaching index 2
                // disables Next.
                if (_optimizationIndex == _optimizationGroups.Count - 1)
                        btnNextBeamGrp.Enabled = false;
                btnPreBeamGrp.Enabled = true;
                // Reset for the group now shown.
                optimizationMessageShown = false;
            }
        }

        /// <summary>
        /// Mirror of the Next handler: it steps back, reloads the three parallel entries with the
        /// same index, disables Previous at index 0 and enables Next.
        /// </summary>
        private void BtnPreBeamGrpClick(object sender, EventArgs e) {
            if (PrevBeamGroup()) {
                _optArr = (int[,])_optimizationBeams[_optimizationIndex];
                _waste = (int[,])OptimizationWaste[_optimizationIndex];
                _cutResult = (VelmeNix.SpecObject.CutResultClass)_optimizationCutRes[_optimizationIndex];
                if (_optArr != null) {
                    _origin.UnsetDestination();    // Ny
                    _destination.UnsetDestination(); // Ny
                    DrawOptimization(_optArr,_cutResult);
                }
                else {
                    MessageBox.Show(this, @"Ett fel upstod" + "\n" + @"Optimeringen kan ej slutföras", @"Optimeringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                lblCurrentBeams.Text = _currentOptData.Profile + " - " + _currentOptData.Dimension + @" " + _currentOptData.Quality;
                if (_optimizationIndex == 0)
                        btnPreBeamGrp.Enabled = false;
                btnNextBeamGrp.Enabled = true;
                optimizationMessageShown = false;
            }
        }
        /// <summary>
        /// Returns false if any group's waste array has a negative value in column 0. The drag code
        /// lowers waste by the piece length plus SawWidth, so a drop can push it below zero: waste
        /// 40, a 50 mm piece and SawWidth 5 give -15. Rows are checked from 0 up to, but not
        /// including, the array's upper bound. With no groups it returns true.
        /// </summary>
        private bool successfull_opt(){
            foreach (int[,] k in OptimizationWaste){
                for (int i = 0; i < k.GetUpperBound(0); i++)
                {
                    if (k[i, 0] < 0)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Dispatches on the clicked button's Tag text. Save always runs CalculateWaste before
        /// SaveOptimization; if successfull_opt finds a negative waste, the user must confirm with
        /// OK first. "Remove" does nothing, and "Remove all" only reports the count from
        /// removeAllOptimizations after a Yes.
        /// </summary>
        private void TheToolbarButtonClick(object sender, ToolBarButtonClickEventArgs e) {
            /* TEST */
            if (e.Button.Tag.ToString() == "TEST"){
                successfull_opt();
                MessageBox.Show(@"Klick");
            }
            /* END TEST */

            if (e.Button.Tag.ToString() == @"Save"){
                if (successfull_opt()){
                    CalculateWaste();
                    SaveOptimization();
                }
                else{
                    if (MessageBox.Show(this, @"Vill du verkligen spara Optimeringen? En eller flera optimeringar är inte optimala och kommer att ge felaktiga resultat i sammanställningen." + "\n" + "Du rekommenderas att klicka avbryt och sedan justera balkarna där det behövs.", @"Optimeringen är inte optimal!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
                        CalculateWaste();
                        SaveOptimization();
                    }
                }
            }else if (e.Button.Tag.ToString() == @"Print"){
                menuItem3.Enabled = true;
                ShowWorkOrder();
                AddPlates();
                UpdateWorkOrder();
            }else if (e.Button.Tag.ToString() == @"Change"){
                // TrimToSize only shrinks the capacity; what is shown is Count, the number of
                // groups that have cut results.
                _optimizationCutRes.TrimToSize();
                int r = _optimizationCutRes.Count;
                MessageBox.Show(r + @" rader");
            } else if (e.Button.Tag.ToString() == @"Remove" ) {
            } else if (e.Button.Tag.ToString() == @"Remove all") {
                if (MessageBox.Show(this,@"Vill du radera alla balkoptimeringar?",@"Radera alla?", MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question) == DialogResult.Yes)
                    MessageBox.Show(_theSpec.removeAllOptimizations() + @" Optimeringar raderades" + "\n" + @"(Glöm inte att spara objektet)");

            }
        }

        /// <summary>
        /// Each scroll event redraws the current layout with the current cut results.
        /// </summary>
        private void ScrollBarScroll(object sender, ScrollEventArgs e) {
            if (_optArr != null)
                DrawOptimization(_optArr,_cutResult);
            else
                MessageBox.Show(this, @"Ett fel upstod" + "\n" + @"Optimeringen kan ej slutföras", @"Optimeringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Ends a drag that panelBeams_MouseDown began: _origin holds the piece picked on mouse
        /// down, and _destination the row and slot under the release point. Casting an array
        /// doesn't copy it, so every edit below changes the stored group directly.
        /// tempOptimizationCutRes.Move mirrors each array move, so the cut data stays with its
        /// length.
        /// </summary>
        private void PanelBeamsMouseUp(object sender, MouseEventArgs e) {
            try {
                beampainter.Enabled = false;

                _destination.SetDestination(GetSelectedBeamIndex());

                panelBeams.Cursor = Cursors.AppStarting;

                // Snapshot of _items; if it differs once the click is handled, the group is
                // restored by running DoOptimize again.
                int opt_c = _items;
                bool movedToNewBeam = false;
                int first = 0;
                int last = 0;
                int[,] tempOptimizationBeams = (int[,]) _optimizationBeams[_optimizationIndex];
                int[,] tempOptimizationWaste = (int[,]) OptimizationWaste[_optimizationIndex];
                VelmeNix.SpecObject.CutResultClass tempOptimizationCutRes =
                    (VelmeNix.SpecObject.CutResultClass) _optimizationCutRes[_optimizationIndex];

                // allowedRange becomes the first row whose column 0 is 0, which is the first
                // unused stock beam, or the upper bound minus one when no row is empty. For
                // example, rows 0 to 2 filled and row 3 empty give 3, so a drop on row 6 is
                // clamped to row 3 and the piece goes into slot 0 of that empty row.
                int allowedRange = 0;
                for (int i = 0; i < tempOptimizationBeams.GetUpperBound(0); i++){
                    allowedRange = i;
                    if (tempOptimizationBeams[i,0] == 0){
                        break;
                    }
                }

                switch (e.Button){
                    case MouseButtons.Left:
                        try
                        {

                            // Leaves on a drop outside any row or an invalid pick. This path
                            // resets the cursor itself, because returning skips the last line of
                            // the method.
                            if (_destination.Row < 0 || _origin.Row > tempOptimizationBeams.GetUpperBound(0) || _origin.Row < 0){
                                _destination.UnsetDestination();
                                _origin.UnsetDestination();
                                sel_length = 0;
                                DrawOptimization(tempOptimizationBeams,_cutResult);
                                panelBeams.Cursor = Cursors.Default;
                                return;
                            }
                            // Set when the origin row holds a single piece (column 1 is 0). After
                            // the move that stock beam is empty, and the rows below it are shifted
                            // up to close the gap.
                            if (tempOptimizationBeams[_origin.Row, 1] == 0)
                                movedToNewBeam = true;
                            if (_destination.Row > allowedRange)
                                _destination.Row = allowedRange;
                            // A drop on the origin row, or a pick from a row whose first slot is
                            // empty, goes to the else branch instead.
                            if (_destination.Row != _origin.Row && tempOptimizationBeams[_origin.Row, 0] != 0) // destination inte enda med endast en rad
                            {
                                // Sökning efter var den mindre skall sättas in
                                for (int i = 0; i <= tempOptimizationBeams.GetUpperBound(1)-1; i++){
                                    if (tempOptimizationBeams[_origin.Row, _origin.Index] <= tempOptimizationBeams[_destination.Row, i]){
                                        first = i+1;
                                    }
                                    if (tempOptimizationBeams[_destination.Row, i] == 0){// destination row är obelagd efter i (och har inget värde börjar lite lägre i arrayn.
                                        last = i;
                                        break;
                                    }
                                }
                                // Shifts slots one place right, starting one past last and working
                                // down to first, so each value is copied before it is overwritten.
                                // Since y starts at its largest value, the bound check can only
                                // fail on the first pass, before any slot moves, so an abort
                                // leaves the layout as it was. For example, with 10 slots (upper
                                // bound 9), last 8 gives y 9 and aborts, while last 7 fits.
                                for (int y = last+1 ; y >= first ; y--){
                                    if (y+1 > tempOptimizationBeams.GetUpperBound(1)){
                                        abortBeamMove("Lagerbalklängd är för kort", "Flytt kan ej genomföras");
                                        return;
                                    }
                                    tempOptimizationBeams[_destination.Row, y + 1] = tempOptimizationBeams[_destination.Row, y];
                                    tempOptimizationCutRes.Move(_destination.Row, y, _destination.Row, y + 1);
                                }

                                // Continuing the example: the 1500 goes into slot 2, giving 3000,
                                // 2000, 1500, 1000.
                                tempOptimizationBeams[_destination.Row, first] = tempOptimizationBeams[_origin.Row, _origin.Index]; //Flytten
                                // The piece length plus SawWidth leaves the destination's waste
                                // and returns to the origin's. For example, a 1500 piece with
                                // SawWidth 5 takes the destination waste from 2000 to 495 and the
                                // origin waste from 300 to 1805. A negative result is what
                                // successfull_opt reports on save.
                                tempOptimizationWaste[_destination.Row, 0] -= (tempOptimizationBeams[_origin.Row, _origin.Index]); // Destinationen tappar på avfallet
                                tempOptimizationWaste[_destination.Row, 0] -= SawWidth; // Destinationen tappar på avfallet
                                tempOptimizationWaste[_origin.Row, 0] += (tempOptimizationBeams[_origin.Row, _origin.Index]); // Source ökar på avfallet
                                tempOptimizationWaste[_origin.Row, 0] += SawWidth; // Source ökar på avfallet

                                // The cut-data move is recorded after the destination slots were
                                // shifted, so it lands in slot first together with the length.
                                tempOptimizationBeams[_origin.Row, _origin.Index] = 0;
                                tempOptimizationCutRes.Move(_origin.Row, _origin.Index, _destination.Row, first);

                                // Closing an emptied beam: each row from the origin on takes the
                                // next row's waste, lengths and cut data. The copying stops once a
                                // row whose column 0 is 0 has been pulled up. When the waste array
                                // has no next row, that row's waste is zeroed instead.
                                if (movedToNewBeam){
                                    for (int i = _origin.Row; i <= tempOptimizationBeams.GetUpperBound(0) - 1; i++) {
                                        if (i == tempOptimizationWaste.GetUpperBound(0)) {
                                            tempOptimizationWaste[i, 0] = 0;
                                            tempOptimizationWaste[i, 1] = 0;
                                        }
                                        else {
                                            tempOptimizationWaste[i, 0] = tempOptimizationWaste[i + 1, 0];
                                            tempOptimizationWaste[i, 1] = tempOptimizationWaste[i + 1, 1];
                                        }
                                        for (int j = 0; j <= (tempOptimizationBeams.GetUpperBound(1)); j++){
                                            tempOptimizationBeams[i, j] = tempOptimizationBeams[i + 1, j];
                                            tempOptimizationCutRes.Move(i+1, j, i, j);
                                        }
                                        if (tempOptimizationBeams[i, 0] == 0)
                                            break;
                                    }
                                }
                                else{
                                    // Otherwise the pieces after the removed slot slide left one
                                    // place, stopping after an empty slot is copied. For example,
                                    // 3000, 0, 1000, 0 becomes 3000, 1000, 0.
                                    for (int i = _origin.Index+1; i < tempOptimizationBeams.GetUpperBound(1)+1; i++){
                                        tempOptimizationBeams[_origin.Row, i - 1] = tempOptimizationBeams[_origin.Row, i];
                                        tempOptimizationCutRes.Move(_origin.Row, i, _origin.Row, i - 1);
                                        if (tempOptimizationBeams[_origin.Row, i - 1] == 0)
                                            break;
                                    }
                                }

                                _optimizationBeams[_optimizationIndex] = tempOptimizationBeams;
                                OptimizationWaste[_optimizationIndex] = tempOptimizationWaste;
                                _optimizationCutRes[_optimizationIndex] = tempOptimizationCutRes;
                                // Copied now because both picks are unset before Trim runs.
                                int destinationRow = _destination.Row;
                                int originRow = _origin.Row;
                                if (_optArr != null)
                                {
                                    _destination.UnsetDestination();    // Ny
                                    _origin.UnsetDestination(); // Ny
                                    sel_length = 0; //Nollställ markerad längd
                                    DrawOptimization(tempOptimizationBeams,_cutResult);
                                }
                                else
                                {
                                    MessageBox.Show(this, @"Ett fel upstod" + "\n" + @"Optimeringen kan ej slutföras", @"Optimeringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                // If the emptied origin row was above the destination, every row
                                // below it moved up one, so the destination index drops by one.
                                // For example, a lone piece from row 1 dropped on row 4 now lies
                                // in row 3. An emptied origin row no longer exists, so it is not
                                // trimmed.
                                if (movedToNewBeam && destinationRow > originRow)
                                    destinationRow--;
                                Trim(destinationRow);
                                if (!movedToNewBeam)
                                    Trim(originRow);

                            }
                            else if (_destination.Row <= allowedRange){ // Om destination och source är samma och det finns något på platsen.

                                System.Media.SystemSounds.Exclamation.Play();
                                _destination.UnsetDestination();    // Ny
                                _origin.UnsetDestination(); // Ny
                                sel_length = 0; //Nollställ markerad längd
                                DrawOptimization((int[,])_optimizationBeams[_optimizationIndex],_cutResult);

                            }

                        }
                        catch (Exception ex)
                        {
                            logger.Debug(ex);
                        }

                        break;
                    // Shows the properties of the piece picked on mouse down, taken from _origin
                    // rather than from the release point.
                    case MouseButtons.Right:
                        MessageBox.Show(this,
                            @"Egenskaper för " + _currentOptData.Profile + @" - " + _currentOptData.Dimension + @"  (" + _currentOptData.Quality + @")" + Environment.NewLine +
                            @"Littra: " + tempOptimizationCutRes.GetLittra(_origin.Row, _origin.Index) + Environment.NewLine +
                            @"Längd: " + tempOptimizationBeams[_origin.Row, _origin.Index] + @"mm" + Environment.NewLine +
                            @"Kaptyp: " + tempOptimizationCutRes.GetCutType(_origin.Row, _origin.Index) + @"   KMA: " +
                            tempOptimizationCutRes.GetCutAngleA(_origin.Row, _origin.Index) + @"  KMB: " +
                            tempOptimizationCutRes.GetCutAngleB(_origin.Row, _origin.Index) +
                            @"  Ext id: " + tempOptimizationCutRes.GetExternalData(_origin.Row, _origin.Index), @"Egenskaper",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    // Shows a fixed text only.
                    case MouseButtons.Middle:
                        MessageBox.Show(@"Popup egenskaper om lagerbalk?...");
                        break;
                }

                if (opt_c != _items) {
                    MessageBox.Show(this, @"Ett fel uppstod vid flytt av material, gruppen återställs.", @"Materialräknare", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DoOptimize();
                }
            }
            catch (Exception ex2) {
                // Failures outside the left-button block, such as the property lookup, are shown
                // as a message here instead of being logged; the cursor is then reset below.
                MessageBox.Show(ex2.Message);
            }
            panelBeams.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Starts a drag by recording the pick in _origin. The pick is kept only if it names an
        /// existing row and a slot holding a length; a row past the array or an empty slot is
        /// unset. A kept pick sets the hand cursor, redraws, and enables beampainter, which
        /// PanelBeamsMouseUp disables again.
        /// </summary>
        private void panelBeams_MouseDown(object sender, MouseEventArgs e) {
            try {
                _origin.SetDestination(GetSelectedBeamIndex());
                int[,] tempOptimizationBeams = (int[,]) _optimizationBeams[_optimizationIndex];

                if (_origin.Row > tempOptimizationBeams.GetUpperBound(0)){
                    _origin.UnsetDestination();
                    return;
                }
                if (tempOptimizationBeams[_origin.Row, _origin.Index] == 0){
                    _origin.UnsetDestination();
                    return;
                }

                panelBeams.Cursor = Cursors.Hand;
                DrawOptimization((int[,])_optimizationBeams[_optimizationIndex], _cutResult);
                beampainter.Enabled = true;            
          }
            catch (Exception ex) {
                logger.Debug(ex);
            }
        }


        /// <summary>
        /// Cancels a drag with a warning and restores the idle state: both picks unset, no selected
        /// length, default cursor, beampainter off, and a redraw of the stored layout.
        /// PanelBeamsMouseUp returns right after calling it, before any slot has changed.
        /// </summary>
        private void abortBeamMove(string message, string caption) {
            MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            _destination.UnsetDestination();
            _origin.UnsetDestination();
            sel_length = 0;
            panelBeams.Cursor = Cursors.Default;
            beampainter.Enabled = false;
            DrawOptimization((int[,]) _optimizationBeams[_optimizationIndex],_cutResult);

        }

        private void BtnWorkOrderClick(object sender, EventArgs e) {
            PrintWorkOrder();
        }

        /* Print Purchase List Routine */

        private void PrtDoc2PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            // Prints one page of the purchase list from lvPurchase per call. _iRow is the list row
            // to print next and persists between calls, while i counts rows on this page. Each
            // printed row is also added to purchaseList as nine strings, with "1" in slot 6. A row
            // whose printed quantity, subitem 5, is empty or not numeric gets subitem 4 copied in,
            // and a message after the page reports it.
            bool destructiveBehavior = false;
            try {
                float totalvikt = 0;
                int antal = 0;
                int längd = 0;
                var sf = new System.Drawing.StringFormat();
                sf.Alignment = System.Drawing.StringAlignment.Far;
                sf.LineAlignment = System.Drawing.StringAlignment.Far;
                var sfa = new float[6];
                // Column offsets from the left margin. With weights, the count sits at 505, the
                // length at 585, the weight at 650 and the total label at 450. Without weights,
                // the count and length move right to 585 and 650.
                if (chkWeight.Checked) {
                    sfa[0] = 150; //Profil
                    sfa[1] = 350; //Dimension
                    sfa[2] = 505; //Antal
                    sfa[3] = 585; //Längd
                    sfa[4] = 650; //Vikt
                    sfa[5] = 450; //"Total Vikt (kg):
                } else {
                    sfa[0] = 150; //Profil
                    sfa[1] = 350; //Dimension
                    sfa[2] = 585;//Antal
                    sfa[3] = 650;//Längd
                    sfa[4] = 0;
                    sfa[5] = 0;
                }
                var br = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                System.Drawing.Pen linePen;
                var bgc = new System.Drawing.SolidBrush(System.Drawing.Color.Gainsboro);
                float xPos = 80;
                float leftMargin = 60;
                float rightMargin = e.PageBounds.Right - 60.0f;
                float aBottom = e.PageBounds.Height - 100.0f;
                // cnt is the last row index on a page, so a page holds 31 rows (i 0 to 30). For
                // example, 70 rows print as pages of 31, 31 and 8.
                int cnt = 30;

                linePen = new System.Drawing.Pen(System.Drawing.Brushes.Black, 2);

                e.Graphics.DrawString(_companyName, _headerFont, br, (leftMargin), xPos - 30.0f);
                e.Graphics.DrawString(_theSpec.ObjectName, _defaultFont, br, (leftMargin), xPos);
                e.Graphics.DrawString(_theSpec.ObjectInfo, _defaultFont, br, (leftMargin), xPos + 20.0f);
                e.Graphics.DrawString("Inköpslista", _headerFont, br, (leftMargin), xPos + 60.0f);
                e.Graphics.DrawString(DateTime.Now.ToShortDateString(), _defaultFont, br, (rightMargin - 100.0f), xPos + 60.0f);
                e.Graphics.DrawLine(linePen, (leftMargin), xPos + 80, (rightMargin), xPos + 80);
                xPos += 100;

                e.Graphics.DrawString("PROFIL - DIMENSION (KVALITET)", _defaultFont, br, (leftMargin), xPos);
                e.Graphics.DrawString("ANTAL", _defaultFont, br, (leftMargin + sfa[2]), xPos);
                e.Graphics.DrawString("LÄNGD", _defaultFont, br, (int)(leftMargin + sfa[3]), (int)xPos);

                if (chkWeight.Checked)
                    e.Graphics.DrawString("VIKT", _defaultFont, br, (leftMargin + sfa[4]), xPos);

                linePen = new System.Drawing.Pen(System.Drawing.Brushes.Gray, 1);
                e.Graphics.DrawLine(linePen, (leftMargin), xPos + 22, (rightMargin), xPos + 22);

                xPos += 30;

                // Sidfot & Datum
                _pagecnt++; //Öka sidan med 1
                e.Graphics.DrawString(@"Datum: " + DateTime.Now.ToShortDateString(), _defaultFont, br, (leftMargin + 10.0f), aBottom - 25.0f);//Datum
                e.Graphics.DrawString(@"Sida: " + _pagecnt.ToString(), _defaultFont, br, (rightMargin - 100.0f), (aBottom - 25.0f)); //Sida

                linePen = new System.Drawing.Pen(System.Drawing.Brushes.Gray, 1);
                e.Graphics.DrawLine(linePen, leftMargin, aBottom, rightMargin, aBottom);
                e.Graphics.DrawLine(linePen, rightMargin, aBottom, rightMargin, aBottom - 30);
                e.Graphics.DrawLine(linePen, leftMargin, aBottom - 30, rightMargin, aBottom - 30);
                e.Graphics.DrawLine(linePen, leftMargin, aBottom, leftMargin, aBottom - 30);

                /// Print of Records From the listView
                for (int i = 0; i < lvPurchase.Items.Count; i++) {
                    // Fixing The Russian List Column Problem
                    if (lvPurchase.Items[_iRow].SubItems[5].Text.Length == 0) {
                        lvPurchase.Items[_iRow].SubItems[5].Text = lvPurchase.Items[_iRow].SubItems[4].Text;
                        destructiveBehavior = true;
                    }
                    
                    // Wise Variable Check ;-)  E.g Incorrect In the Listview
                    if (!IsNumerical(lvPurchase.Items[_iRow].SubItems[5].Text, false)) {
                        lvPurchase.Items[_iRow].SubItems[5].Text = lvPurchase.Items[_iRow].SubItems[4].Text;
                        destructiveBehavior = true;
                    }

                    if (i % 2 == 0) {
                        // Even rows on the page get a gray band, 25 units per row.
                        e.Graphics.FillRectangle(bgc, new System.Drawing.Rectangle((int)leftMargin, (int)xPos + 25 * i - 2, (int)(rightMargin - leftMargin), 25));
                    }

                    var valArray = new string[9];
                    valArray[0] = lvPurchase.Items[_iRow].SubItems[0].Text;
                    valArray[1] = lvPurchase.Items[_iRow].SubItems[1].Text;
                    valArray[2] = lvPurchase.Items[_iRow].SubItems[2].Text;
                    valArray[3] = lvPurchase.Items[_iRow].SubItems[3].Text;
                    valArray[4] = lvPurchase.Items[_iRow].SubItems[4].Text;
                    valArray[5] = lvPurchase.Items[_iRow].SubItems[5].Text;
                    valArray[6] = "1";
                    valArray[7] = lvPurchase.Items[_iRow].SubItems[6].Text;
                    valArray[8] = lvPurchase.Items[_iRow].SubItems[7].Text;
                    _theSpec.purchaseList.Add(valArray);

                    e.Graphics.DrawString(valArray[0] + " - " + valArray[1] + @" (" + valArray[2] + @")", _defaultFont, br, leftMargin, xPos + 25 * i);
                    // The count and length are right-aligned in 50-wide boxes through sf's Far
                    // alignment.
                    e.Graphics.DrawString(valArray[5], _defaultFont, br, new System.Drawing.Rectangle((int)(leftMargin + sfa[2]), (int)xPos + 25 * i - 4, 50, 25), sf);
                    e.Graphics.DrawString(valArray[3], _defaultFont, br, new System.Drawing.Rectangle((int)(leftMargin + sfa[3]), (int)xPos + 25 * i - 4, 50, 25), sf);

                    if (chkWeight.Checked) {
                        // Row weight is the weight value times the count times length/1000. For
                        // example, 7.9, 3 pieces and length 2500 give 59.25, printed rounded up as
                        // 60. totalWeight adds the unrounded value and lasts across pages. A value
                        // that doesn't parse lands in the FormatException handler.
                        float vikt = float.Parse(valArray[8]);
                        antal = int.Parse(valArray[5]);
                        längd = int.Parse(valArray[3]);
                        totalvikt = vikt*antal*((float) längd/1000);
                        e.Graphics.DrawString(System.Math.Ceiling(totalvikt).ToString(), _defaultFont, br, new System.Drawing.Rectangle((int) (leftMargin + sfa[4]), (int) xPos + 25*i - 4, 50, 25), sf);
                        totalWeight += totalvikt;
                        totalvikt = 0;
                    }
                    _iRow++;

                    // No more records? quit the Loop
                    if (lvPurchase.Items.Count <= _iRow) {
                        if (chkWeight.Checked) {
                            e.Graphics.DrawString(@"TOTAL VIKT (kg): ", _defaultFont, br, leftMargin + sfa[5], xPos + 25 * i + 25);
                            e.Graphics.DrawString(System.Math.Ceiling(totalWeight).ToString(), _defaultFont, br, leftMargin + sfa[4], xPos + 25 * i + 25);
                        }
                        break;
                    }
                    // Ok we need to print some more if the list is longer than 
                    // specified on the page
                    if (i == cnt && _iRow < lvPurchase.Items.Count) {
                        e.HasMorePages = true;
                        prtPreview.Rows += 1;
                        break;
                    }
                }

                // Yes! The list is finished!
                if (_iRow == lvPurchase.Items.Count) {
                    // Refresh The Graphic Control
                    prtPreview.Refresh();
                    e.HasMorePages = false;
                }
            } catch (OverflowException ofEx) {
                MessageBox.Show(this, @"Värdet var antingen för stort eller för litet", @"Felaktigt värde", MessageBoxButtons.OK, MessageBoxIcon.Error);
                logger.Debug(ofEx);
            } catch (FormatException fEx) {
                MessageBox.Show(this, @"Värdet har ett felaktigt format", @"Felaktigt format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                logger.Debug(fEx);
            } catch (ArgumentOutOfRangeException ex) {
                MessageBox.Show(this, @"Kontrollera att du anget numeriska värden i inköpslistan", @"Felaktigt värde", MessageBoxButtons.OK, MessageBoxIcon.Error);
                logger.Debug(ex, "Case 127", true);
            } catch (Exception ex2) {
                logger.Debug(ex2);
            }

            if (destructiveBehavior)
                MessageBox.Show(this, @"Felaktigt angivna värden i inköpslistan återställdes" + "\n" + @"Endast numeriska tal är tillåtna.", @"Felaktigt värde", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /* Print Plate List Routine */

        /// <summary>
        /// Prints the spec's plates, as AddPlates reads them, under the work order header. _oid and
        /// _sid keep the group and the row where the next page starts.
        /// </summary>
        private void PrtDoc3PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            try {
                // The page head is created only before the first page; UpdatePlateCutList zeroes
                // _pagecnt so that a fresh preview builds it again.
                if (_pagecnt == 0)
                    CreatePageHead();
                var br = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                var bgc = new System.Drawing.SolidBrush(System.Drawing.Color.Gainsboro);
                var linePen = new System.Drawing.Pen(System.Drawing.Brushes.Gray, 1);
                float xPos = 80;
                float leftMargin = 60;
                float rightMargin = e.PageBounds.Right - 60.0f;
                float aBottom = e.PageBounds.Height - 100.0f;

                e.Graphics.DrawString(_companyName, _headerFont, br, leftMargin, xPos - 30.0f);
                e.Graphics.DrawString(_theSpec.ObjectName, _defaultFont, br, leftMargin, xPos);
                e.Graphics.DrawString("Plåtlista", _headerFont, br, leftMargin, xPos + 20.0f);
                e.Graphics.DrawString(DateTime.Now.ToShortDateString(), _defaultFont, br, rightMargin - 100.0f, xPos + 20.0f);
                xPos += 50;

                // The work order header, as the cut list prints it.
                if (pageHead.ShowHeader) {
                    var fTextMedium = new System.Drawing.Font("Arial", 8);
                    // rows starts at 1 when a work order or delivery time is set. The customer
                    // line takes the next 25-unit row, and description lines follow 12 units
                    // apart. The box and the xPos step use TotalRowsUsed: for example, 3 rows give
                    // a box 80 high and move xPos by 95.
                    int rows = pageHead.WorkOrder.HasValue || pageHead.DeliveryTime.HasValue ? 1 : 0;
                    e.Graphics.DrawString(pageHead.WorkOrder.Title, fTextMedium, br, leftMargin + 5, xPos + 5);
                    e.Graphics.DrawString(pageHead.DeliveryTime.Title, fTextMedium, br, rightMargin - pageHead.DeliveryTime.Length - 20, xPos + 5);
                    if (pageHead.Customer.HasValue)
                        e.Graphics.DrawString(pageHead.Customer.Title, fTextMedium, br, leftMargin + 5, xPos + 25 * rows++ + 5);
                    int j = 0;
                    foreach (string row in pageHead.WorkOrderDescription.TextAreaRows)
                        e.Graphics.DrawString(row, fTextMedium, br, leftMargin + 5, xPos + 25 * rows + 5 + 12 * j++);
                    e.Graphics.DrawRectangle(linePen, leftMargin, xPos, rightMargin - leftMargin, 25 * pageHead.TotalRowsUsed() + 5);
                    xPos += 25 * pageHead.TotalRowsUsed() + 20;
                }

                e.Graphics.DrawString("PROFIL - DIMENSION (KVALITET)", _defaultFont, br, leftMargin, xPos);
                e.Graphics.DrawString("ANTAL", _defaultFont, br, leftMargin + 505, xPos);
                e.Graphics.DrawString("LÄNGD", _defaultFont, br, leftMargin + 585, xPos);
                e.Graphics.DrawLine(linePen, leftMargin, xPos + 22, rightMargin, xPos + 22);
                xPos += 30;

                // Sidfot & Datum
                _pagecnt++;
                e.Graphics.DrawString(@"Datum: " + DateTime.Now.ToShortDateString(), _defaultFont, br, leftMargin + 10.0f, aBottom - 25.0f);
                e.Graphics.DrawString(@"Sida: " + _pagecnt.ToString(), _defaultFont, br, rightMargin - 100.0f, aBottom - 25.0f);
                e.Graphics.DrawRectangle(linePen, leftMargin, aBottom - 30, rightMargin - leftMargin, 30);

                // i counts rows on this page only. _oid and _sid carry across pages, and the for
                // header resets _sid to 0 when moving to the next group.
                int i = 0;
                for (; _oid < _theSpec.thingGroupsArray.Count; _oid++, _sid = 0) {
                    var rowList = ((VelmeNix.SpecObject.ThingGroup)_theSpec.thingGroupsArray[_oid]).theRowList;
                    for (; _sid < rowList.Count; _sid++) {
                        var plate = (VelmeNix.SpecObject.SpecRow)rowList[_sid];
                        // Same filter as AddPlates, but read straight from the spec rather than
                        // from lvPurchase.
                        if (plate.Category != "Plåt")
                            continue;
                        // The page is full: the next page starts at this plate.
                        if (xPos + 25 * i > aBottom - 55) {
                            e.HasMorePages = true;
                            return;
                        }
                        if (i % 2 == 0)
                            e.Graphics.FillRectangle(bgc, leftMargin, xPos + 25 * i - 2, rightMargin - leftMargin, 25);
                        e.Graphics.DrawString(plate.Profile + " - " + plate.Dimension + @" (" + plate.Quality + @")", _defaultFont, br, leftMargin, xPos + 25 * i);
                        e.Graphics.DrawString(plate.Quantity.ToString(), _defaultFont, br, leftMargin + 505, xPos + 25 * i);
                        e.Graphics.DrawString(plate.Length.ToString(), _defaultFont, br, leftMargin + 585, xPos + 25 * i);
                        i++;
                    }
                }
                // Reached only when every group has been walked.
                e.HasMorePages = false;
            } catch (Exception ex) {
                // An exception is logged and ends the job, because HasMorePages keeps its default
                // false.
                logger.Debug(ex);
            }
        }

        private void PrtDocPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            // Picks the cut-list layout by the exact text of the template combo box; any other
            // text, including an empty one, uses version 1.
            if (cboPrintTemplate.Text == @"Version 2 - Arial")
                PrintCutList_v2(e);
            else if (cboPrintTemplate.Text == @"Version 3 - Större text")
                PrintCutList_v3(e);
            else
                PrintCutList_v1(e);

        }
    }
}
