/*
 * Builds the empty in-memory schema for a project and its items, then copies an already loaded
 * project onto the window's input controls. make_SldLd_data creates a new DataSet holding two
 * tables, Project and Item, by adding typed columns one at a time through the shared scratch field
 * _column. Each call replaces DataSetSldLd, TableProject and _tableItem with fresh objects that
 * have no rows, so anything held by the previous set is not carried over. set_Project2GUI reads
 * only from _sldLdCalc.Project and writes text boxes, date pickers and radio buttons; it does not
 * touch the tables. It needs _sldLdCalc and its Project to be set before it is called.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO.Compression;
using System.Net.Sockets;
using System.Security.AccessControl;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using SLDLD_calculation;
using Application = System.Windows.Application;
using DataFormats = System.Windows.Forms.DataFormats;
using DataTable = System.Data.DataTable;
using Grid = System.Windows.Controls.Grid;
using TextBox = System.Windows.Controls.TextBox;

namespace Ixlavio.Software.Dorn
{
    public partial class MainWindow
    {
        /// <summary>
        /// Defines columns only and adds no rows, so every later read of a row depends on code that
        /// fills the tables after this runs. Column order matters: a column's position is its index
        /// in DataRow.ItemArray, so for the Project table Name is index 0 and DimID is index 7.
        /// None of the columns sets AllowDBNull or DefaultValue, so a new row holds DBNull in every
        /// column until it is assigned, and a direct cast such as (bool)row["IsQDowel"] throws
        /// InvalidCastException on such a row.
        /// </summary>
        private void make_SldLd_data()
        {
            // The set is new on each call, so adding the tables named "Project" and "Item" below
            // cannot collide with tables from an earlier call, which would otherwise throw
            // DuplicateNameException.
            DataSetSldLd = new DataSet();
                
            // table projekt    
            TableProject = new DataTable("Project");

            // _column is a field reused as scratch; a new DataColumn is built before each Add
            // because one DataColumn instance can belong to only one table and cannot be added
            // twice. Type.GetType with a plain name such as "System.String" resolves here because
            // these core types need no assembly-qualified name.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "Name",
                ReadOnly = false,
                Unique = true
            };
            // Unique = true on Name makes the table hold a UniqueConstraint, so adding a second
            // project row with the same Name throws ConstraintException. ReadOnly = false and
            // Unique = false elsewhere are the defaults, so Name is the only column in this table
            // with a non-default setting.
            TableProject.Columns.Add(_column);

            // Free-text remark column, held as String with no length limit set.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "Rem",
                ReadOnly = false,
                Unique = false
            };
            TableProject.Columns.Add(_column);
            
            // Number is a String in this table but an Int32 in the Item table below, so values
            // copied between the two need converting.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "Number",
                ReadOnly = false,
                Unique = false
            };
            TableProject.Columns.Add(_column);
         
            // User is plain text; set_Project2GUI shows the matching Project.User value in
            // TbProUser.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "User",
                ReadOnly = false,
                Unique = false
            };
            TableProject.Columns.Add(_column);   
            
            // DateStart and DateChange are DateTime columns, so assigning text to them makes the
            // DataRow try to convert it and throw if it cannot.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.DateTime"),
                ColumnName = "DateStart",
                ReadOnly = false,
                Unique = false
            };
            TableProject.Columns.Add(_column); 

            // DateChange is the second date column, typed like DateStart and shown in
            // DatePiProDateC by set_Project2GUI.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.DateTime"),
                ColumnName = "DateChange",
                ReadOnly = false,
                Unique = false
            };
            TableProject.Columns.Add(_column); 

            // NormID is held as a String, while set_Project2GUI compares Project.NormId against
            // LandesCode values, so the table and the project object use different representations
            // of the same setting.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "NormID",
                ReadOnly = false,
                Unique = false
            }; 
            TableProject.Columns.Add(_column);
        
            // DimID is the only integer column in the Project table; the six columns before it are
            // String or DateTime.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "DimID",
                ReadOnly = false,
                Unique = false
            };
            TableProject.Columns.Add(_column);

            // Adding TableProject first makes it Tables[0] in DataSetSldLd; the Item table becomes
            // Tables[1].
            DataSetSldLd.Tables.Add(TableProject);
        
            // table item    
            _tableItem = new DataTable("Item");

            // Name is unique within the Item table only; an item may carry the same Name as a
            // project because constraints do not span tables.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "Name",
                ReadOnly = false,
                Unique = true
            };
            _tableItem.Columns.Add(_column);

            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "Rem",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            // Number is Int32 here, unlike the String column of the same name in the Project
            // table.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "Number",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);

            // MaxJoint and MinJoint are separate Int32 columns; nothing in the schema checks that
            // one is larger than the other.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "MaxJoint",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
         
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "MinJoint",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);   
            
            // ShiftBt is another Int32 input column of the item.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "ShiftBt",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column); 

            // IsQDowel is a Boolean column, so a row that never had it set reads DBNull rather
            // than false.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Boolean"),
                ColumnName = "IsQDowel",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column); 

            // Bsk is stored as Int32 with no range constraint.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "Bsk",
                ReadOnly = false,
                Unique = false
            }; 
            _tableItem.Columns.Add(_column);
        
            // Point0 and Point0X are stored as Int32, so fractional values assigned to them are
            // converted to integers by the DataRow.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "Point0",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
        
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "Point0X",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);   
            
            // dowelLd
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "ArrDowelId",
                ReadOnly = false,
                Unique = false
            };
            // ArrDowelId is Int32 while the next two columns, PreDist and PreEdge, are Double.
            _tableItem.Columns.Add(_column);  
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "PreDist",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "PreEdge",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            // PreNo is the integer member of this group, following the two Double columns.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "PreNo",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);

            // The four flags IsMultiVert, IsLeftLoad, IsBearing and IsRightSleeve are each a
            // separate Boolean column, so any combination of them can be stored.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Boolean"),
                ColumnName = "IsMultiVert",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);   
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Boolean"),
                ColumnName = "IsLeftLoad",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column); 

            _column = new DataColumn
            {
                DataType = Type.GetType("System.Boolean"),
                ColumnName = "IsBearing",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column); 

            _column = new DataColumn
            {
                DataType = Type.GetType("System.Boolean"),
                ColumnName = "IsRightSleeve",
                ReadOnly = false,
                Unique = false
            }; 
            _tableItem.Columns.Add(_column);
            
            // DowelLdVariant is kept as text, so the schema does not limit which values it can
            // hold.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "DowelLdVariant",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            // other inputs
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Boolean"),
                ColumnName = "IsStuLi",
                ReadOnly = false,
                Unique = false
            };
            // IsStuLi and IsPrint are Boolean columns like the flags above and start as DBNull on
            // a new row.
            _tableItem.Columns.Add(_column);   
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Boolean"),
                ColumnName = "IsPrint",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column); 

            // load level 1
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "SingleLoad",
                ReadOnly = false,
                Unique = false
            };
            // SingleLoad is one Double column; it is followed by eight load groups numbered 1 to
            // 8.
            _tableItem.Columns.Add(_column); 

            // Each group n from 1 to 8 adds LoadLengthn, LoadLeftn and LoadRightn in that order,
            // all Double, giving 24 columns. Code that reads the groups in a loop by building
            // names such as "LoadLeft" + n depends on this exact naming.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLength1",
                ReadOnly = false,
                Unique = false
            }; 
            _tableItem.Columns.Add(_column);
        
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLeft1",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
        
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadRight1",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            // Group 2 repeats the same three columns as group 1 with suffix 2.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLength2",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column); 
        
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLeft2",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadRight2",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);          

            // Group 3, same layout and types as group 1.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLength3",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLeft3",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadRight3",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);                     
           
            // Group 4, same layout and types as group 1.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLength4",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLeft4",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadRight4",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);                      
            
            // Group 5, same layout and types as group 1.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLength5",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLeft5",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadRight5",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);                       

            // Group 6, same layout and types as group 1.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLength6",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLeft6",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadRight6",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);                       

            // Group 7, same layout and types as group 1.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLength7",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLeft7",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadRight7",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);                      
            
            // Group 8 is the last one; no group 9 exists, so a ninth load level would need three
            // more columns added here.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLength8",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadLeft8",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "LoadRight8",
                ReadOnly = false,
                Unique = false
            };
            // LoadRight8 closes the load columns; the block after it starts with IsReinfAuto.
            _tableItem.Columns.Add(_column);                        

            // im  dowelLd
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Boolean"),
                ColumnName = "IsReinfAuto",
                ReadOnly = false,
                Unique = false
            };
            // IsReinfAuto is a Boolean column placed before the eight integer columns that follow.
            _tableItem.Columns.Add(_column);   
            
            // Eight Int32 columns follow in a fixed pattern: PreDasx, PreNasx, PreDasy and PreNasy
            // with suffix Le, then the same four with suffix Ri.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "PreDasxLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);        
            // Second column of the Le set of four.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "PreNasxLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  
            
            // Third column of the Le set of four.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "PreDasyLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);    
            
            // Last of the four Le columns in this group.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "PreNasyLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);        
            // The Ri set starts here in the same order as the Le set above.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "PreDasxRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "PreNasxRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);      
            // Third of the four Ri columns in this group.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "PreDasyRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "PreNasyRi",
                ReadOnly = false,
                Unique = false
            };
            // PreNasyRi is the last of the eight integer columns in this group.
            _tableItem.Columns.Add(_column);
            
            // Eleven columns with suffix Le follow: eight Int32 (TypeLe, HeightLe, WidthLe,
            // DepthLe, CoLe, CuLe, CsLe, CnomLe), two String (ConcreteNameLe, SteelNameLe) and one
            // Double (DiamRVLe).
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "TypeLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);           

            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "HeightLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);

            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "WidthLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "DepthLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);

            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "CoLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);        
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "CuLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column); 
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "CsLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "CnomLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  
         
            // ConcreteNameLe and SteelNameLe hold names as text, so the schema does not check them
            // against any list.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "ConcreteNameLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  

            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "SteelNameLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  
            
            // DiamRVLe is Double, unlike the integer dimension columns before it.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "DiamRVLe",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);        
            
            // The Ri set mirrors the Le set with the same eleven names, types and order, so a
            // column added or retyped on one side needs the same change on the other to keep the
            // two sides matching.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "TypeRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);           

            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "HeightRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);

            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "WidthRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "DepthRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);

            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "CoRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);        
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "CuRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column); 
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "CsRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  
            
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "CnomRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  
            
            // ConcreteNameRi and SteelNameRi mirror the two text columns of the Le side.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "ConcreteNameRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  

            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "SteelNameRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  
            
            // DiamRVRi is the Double counterpart of DiamRVLe.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "DiamRVRi",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  
            
            // SelectDowel is a String and the last column, so it has the highest index in
            // ItemArray.
            _column = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "SelectDowel",
                ReadOnly = false,
                Unique = false
            };
            _tableItem.Columns.Add(_column);  
            
            // No DataRelation or ForeignKeyConstraint is created between Project and Item here, so
            // the DataSet itself does not link item rows to a project row.
            DataSetSldLd.Tables.Add(_tableItem);
        }
        
        /// <summary>
        /// Copies values one way, from the project object onto the controls; edits in the controls
        /// are not written back here. It throws NullReferenceException if _sldLdCalc or its Project
        /// is null.
        /// </summary>
        private void set_Project2GUI()
        {
            // Name, Rem, Number and User are assigned directly to the text boxes, so each box
            // shows the project value exactly as stored.
            TbProTitel.Text = _sldLdCalc.Project.Name;
            TbProRem.Text = _sldLdCalc.Project.Rem;
            TbProNo.Text = _sldLdCalc.Project.Number;
            TbProUser.Text = _sldLdCalc.Project.User;

            // DisplayDate only moves the calendar to the month of the given date, so SelectedDate
            // is set as well to fill the date text box of the picker from the project.
            DatePiProDate.DisplayDate = _sldLdCalc.Project.DateStart;
            // The change-date picker is handled the same way as the start-date picker, with
            // DisplayDate set before SelectedDate.
            DatePiProDateC.DisplayDate = _sldLdCalc.Project.DateChange;
            DatePiProDate.SelectedDate = _sldLdCalc.Project.DateStart;
            DatePiProDateC.SelectedDate = _sldLdCalc.Project.DateChange;

            // Each test is a separate if, not an else-if chain, so all seventeen comparisons run;
            // with distinct codes only one of them matches. No button is set to false here, so if
            // NormId matches none of the listed codes, the radio buttons keep their earlier state.
            if (_sldLdCalc.Project.NormId == LandesCode.de) RbNormDe.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.at) RbNormAt.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.uk) RbNormUk.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.pl) RbNormPl.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.no) RbNormNo.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.se) RbNormSe.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.fi) RbNormFi.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.dk) RbNormDk.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.cz) RbNormCz.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.hu) RbNormHu.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.be) RbNormBe.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.nl) RbNormNl.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.it) RbNormIt.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.si) RbNormSi.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.hr) RbNormHr.IsChecked = true;
            if (_sldLdCalc.Project.NormId == LandesCode.ch) RbNormCh.IsChecked = true;
            // LandesCode.au is the last code handled, giving seventeen codes in all, each mapped
            // to its own radio button.
            if (_sldLdCalc.Project.NormId == LandesCode.au) RbNormAu.IsChecked = true;
        }        
    }
}
