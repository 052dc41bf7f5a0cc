/*
 * Shows context help in the status bar label SbHelp while the pointer is over input fields, option
 * buttons, check boxes, images and the result list of the main window. Each control has a pair of
 * handlers: MouseMove writes that control's entry from SpList into SbHelp.Content, and MouseLeave
 * writes entry 154 back. No state is kept between the calls, so the label always shows whatever
 * the most recent move or leave event wrote. Because WPF raises MouseMove again and again while
 * the pointer moves, the hint is written again on every move, and a leave from one control
 * followed by a move over the next simply replaces the text. The handlers only read SpList by
 * fixed index, so the list must hold at least 532 entries before any of these events can fire.
 */
using Microsoft.Win32;
using SLDLD_calculation;
using SldLdGraphic;
using System.IO.Compression;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Controls = System.Windows.Controls;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Printing1;

namespace Ixlavio.Software.Dorn {
    public partial class MainWindow : Controls.Ribbon.RibbonWindow {

        /// <summary>
        /// Picks between two hints from the element type selections on both sides: entry 483 only
        /// when both SelectedIndex values are 2 or lower, otherwise 484. For example, left 1 and
        /// right 2 give 483, and left 3 with right 0 gives 484. An empty selection (SelectedIndex
        /// -1) also counts as 2 or lower, so with nothing chosen the 483 text is shown. The check
        /// runs on every move, so changing a selection while hovering switches the hint on the next
        /// move.
        /// </summary>
        void TbElementLengthLe_MouseMove(object sender, MouseEventArgs e) { if (CbElementTypLi.SelectedIndex <= 2 && CbElementTypRe.SelectedIndex <= 2) SbHelp.Content = SpList[483]; else SbHelp.Content = SpList[484]; }    
        /// <summary>
        /// Every leave handler in this class writes the same entry 154, which acts as the resting
        /// text of the status bar between hints.
        /// </summary>
        void TbElementLengthLe_MouseLeave(object sender, MouseEventArgs e)    { SbHelp.Content = SpList[154]; }
        void TbElementLengthRi_MouseMove(object sender, MouseEventArgs e)     { SbHelp.Content = SpList[485]; }    
        void TbElementLengthRi_MouseLeave(object sender, MouseEventArgs e)    { SbHelp.Content = SpList[154]; }
        void TbElementHightLe_MouseMove(object sender, MouseEventArgs e)      { SbHelp.Content = SpList[486]; }    
        void TbElementHightLe_MouseLeave(object sender, MouseEventArgs e)     { SbHelp.Content = SpList[154]; }
        void TbElementHightRi_MouseMove(object sender, MouseEventArgs e)      { SbHelp.Content = SpList[487]; }    
        void TbElementHightRi_MouseLeave(object sender, MouseEventArgs e)     { SbHelp.Content = SpList[154]; }
        void TbPosHeightDiff_MouseMove(object sender, MouseEventArgs e)       { SbHelp.Content = SpList[488]; }    
        void TbPosHeightDiff_MouseLeave(object sender, MouseEventArgs e)      { SbHelp.Content = SpList[154]; }
        void TbElementDepthLe_MouseMove(object sender, MouseEventArgs e)      { SbHelp.Content = SpList[489]; }    
        void TbElementDepthLe_MouseLeave(object sender, MouseEventArgs e)     { SbHelp.Content = SpList[154]; }
        void TbElementCcTopLe_MouseMove(object sender, MouseEventArgs e)      { SbHelp.Content = SpList[490]; }    
        void TbElementCcTopLe_MouseLeave(object sender, MouseEventArgs e)     { SbHelp.Content = SpList[154]; }
        void TbElementCcTopRi_MouseMove(object sender, MouseEventArgs e)      { SbHelp.Content = SpList[491]; }    
        void TbElementCcTopRi_MouseLeave(object sender, MouseEventArgs e)     { SbHelp.Content = SpList[154]; }
        void TbElementCcBotLe_MouseMove(object sender, MouseEventArgs e)      { SbHelp.Content = SpList[492]; }    
        void TbElementCcBotLe_MouseLeave(object sender, MouseEventArgs e)     { SbHelp.Content = SpList[154]; }
        void TbElementCcBotRi_MouseMove(object sender, MouseEventArgs e)      { SbHelp.Content = SpList[493]; }    
        void TbElementCcBotRi_MouseLeave(object sender, MouseEventArgs e)     { SbHelp.Content = SpList[154]; }
        /// <summary>
        /// The left and right vertical fields both show entry 514, so changing that one entry
        /// changes the hint for both sides.
        /// </summary>
        void TbElementCcVertLe_MouseMove(object sender, MouseEventArgs e)     { SbHelp.Content = SpList[514]; }
        void TbElementCcVertLe_MouseLeave(object sender, MouseEventArgs e)    { SbHelp.Content = SpList[154]; }
        void TbElementCcVertRi_MouseMove(object sender, MouseEventArgs e)     { SbHelp.Content = SpList[514]; }
        void TbElementCcVertRi_MouseLeave(object sender, MouseEventArgs e)    { SbHelp.Content = SpList[154]; }
        /// <summary>
        /// Unlike most pairs above, these left and right combo boxes read separate entries, 496 and
        /// 497.
        /// </summary>
        void CbElementQuerbewehrungLe_MouseMove(object sender, MouseEventArgs e)  { SbHelp.Content = SpList[496]; }
        void CbElementQuerbewehrungLe_MouseLeave(object sender, MouseEventArgs e) { SbHelp.Content = SpList[154]; }
        void CbElementQuerbewehrungRi_MouseMove(object sender, MouseEventArgs e)  { SbHelp.Content = SpList[497]; }
        void CbElementQuerbewehrungRi_MouseLeave(object sender, MouseEventArgs e) { SbHelp.Content = SpList[154]; }
        /// <summary>
        /// These three option buttons each read their own entry, 498 to 500 in button order, so
        /// each choice gets its own hint.
        /// </summary>
        void RbLineLoadRec_MouseMove(object sender, MouseEventArgs e)             { SbHelp.Content = SpList[498]; }
        void RbLineLoadRec_MouseLeave(object sender, MouseEventArgs e)            { SbHelp.Content = SpList[154]; }
        void RbLineLoadTrap_MouseMove(object sender, MouseEventArgs e)            { SbHelp.Content = SpList[499]; }
        void RbLineLoadTrap_MouseLeave(object sender, MouseEventArgs e)           { SbHelp.Content = SpList[154]; }
        void RbLineLoadFree_MouseMove(object sender, MouseEventArgs e)            { SbHelp.Content = SpList[500]; }
        void RbLineLoadFree_MouseLeave(object sender, MouseEventArgs e)           { SbHelp.Content = SpList[154]; }
        void TbSingleLoadEd_MouseMove(object sender, MouseEventArgs e)            { SbHelp.Content = SpList[501]; }    
        void TbSingleLoadEd_MouseLeave(object sender, MouseEventArgs e)           { SbHelp.Content = SpList[154]; }
        void CbArrTrue_MouseMove(object sender, MouseEventArgs e)                 { SbHelp.Content = SpList[502]; }
        void CbArrTrue_MouseLeave(object sender, MouseEventArgs e)                { SbHelp.Content = SpList[154]; }
        void TbArrTrueDist_MouseMove(object sender, MouseEventArgs e)             { SbHelp.Content = SpList[503]; }    
        void TbArrTrueDist_MouseLeave(object sender, MouseEventArgs e)            { SbHelp.Content = SpList[154]; }
        void TbArrTrueEdge_MouseMove(object sender, MouseEventArgs e)             { }
        void TbArrTrueEdge_MouseLeave(object sender, MouseEventArgs e)            { SbHelp.Content = SpList[154]; }
        void TbArrTrueN_MouseMove(object sender, MouseEventArgs e)                { SbHelp.Content = SpList[505]; }
        void TbArrTrueN_MouseLeave(object sender, MouseEventArgs e)               { SbHelp.Content = SpList[154]; }
        void Checkb2DTrue_MouseMove(object sender, MouseEventArgs e)              { SbHelp.Content = SpList[506]; }
        void Checkb2DTrue_MouseLeave(object sender, MouseEventArgs e)             { SbHelp.Content = SpList[154]; }
        void CheckbReinfTrue_MouseMove(object sender, MouseEventArgs e)           { SbHelp.Content = SpList[507]; }
        void CheckbReinfTrue_MouseLeave(object sender, MouseEventArgs e)          { SbHelp.Content = SpList[154]; }
        /// <summary>
        /// The two Grid handlers are wired separately and read different entries, 508 and 510.
        /// Whichever grid raised the event decides the text.
        /// </summary>
        void Grid_MouseMove(object sender, MouseEventArgs e)                      { SbHelp.Content = SpList[508]; }    
        void Grid_MouseLeave(object sender, MouseEventArgs e)                     { SbHelp.Content = SpList[154]; }
        void Grid_MouseMove_1(object sender, MouseEventArgs e)                    { SbHelp.Content = SpList[510]; }    
        void Grid_MouseLeave_1(object sender, MouseEventArgs e)                   { SbHelp.Content = SpList[154]; }
        /// <summary>
        /// The add, copy and delete images read entries 516, 517 and 518 in that order. Reordering
        /// the images does not change which hint each one shows, because each hint is tied to its
        /// handler.
        /// </summary>
        void ImgAdd2Pro_MouseMove(object sender, MouseEventArgs e)                { SbHelp.Content = SpList[516]; }    
        void ImgAdd2Pro_MouseLeave(object sender, MouseEventArgs e)               { SbHelp.Content = SpList[154]; }
        void ImgCop2Pro_MouseMove(object sender, MouseEventArgs e)                { SbHelp.Content = SpList[517]; }    
        void ImgCop2Pro_MouseLeave(object sender, MouseEventArgs e)               { SbHelp.Content = SpList[154]; }
        void ImgDel2Pro_MouseMove(object sender, MouseEventArgs e)                { SbHelp.Content = SpList[518]; }    
        void ImgDel2Pro_MouseLeave(object sender, MouseEventArgs e)               { SbHelp.Content = SpList[154]; }
        void ImgRechner_MouseMove(object sender, MouseEventArgs e)                { SbHelp.Content = SpList[512]; }    
        void ImgRechner_MouseLeave(object sender, MouseEventArgs e)               { SbHelp.Content = SpList[154]; }
        void ButElementCcAll_MouseMove(object sender, MouseEventArgs e)           { SbHelp.Content = SpList[513]; }    
        void ButElementCcAll_MouseLeave(object sender, MouseEventArgs e)          { SbHelp.Content = SpList[154]; }
        /// <summary>
        /// The result list shows entry 531 whenever the pointer moves over any part of it, and
        /// leaving restores entry 154 as for the other controls.
        /// </summary>
        void ResultLView_MouseMove(object sender, MouseEventArgs e)               { SbHelp.Content = SpList[531]; }    
        void ResultLView_MouseLeave(object sender, MouseEventArgs e)              { SbHelp.Content = SpList[154]; }

        void TreeView_PreviewMouseDown(object sender, MouseButtonEventArgs e) {
        }
    }
}
