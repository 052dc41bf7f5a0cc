/*
 * Holds the project header for the dowel calculation: name, remark, number, start and change
 * dates, user and a country code. These are plain properties shown in one "Eingaben" category of a
 * property editor. The constructor fills the text defaults from the shared string table, both
 * dates with today's date, and the country code de.
 */
using System;
using System.ComponentModel;

namespace SLDLD_calculation
{
	#region "ProjectObj"

	/// <summary>
	/// Projekt Definition für die Dornberechnung.
	/// </summary>
	public class ProjectObj
	{
		#region "Basic"


		[Category("Eingaben")]
		[Description("Name des Projekts")]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}


		[Category("Eingaben")]
		[Description("Bemerkung zum Projekt")]
		public string Rem
		{
			get { return _bemerkung; }
			set { _bemerkung = value; }
		}


		/// <summary>
		/// A string rather than a number, so the project number may hold letters or leading zeros.
		/// </summary>
		[Category("Eingaben")]
		[Description("Projektnummer")]
		public string Number
		{
			get { return _number; }
			set { _number = value; }
		}


		[Category("Eingaben")]
		[Description("Datum Projektstart")]
		public DateTime DateStart
		{
			get { return _dateStart; }
			set { _dateStart = value; }
		}


		[Category("Eingaben")]
		[Description("Datum letzte Projektänderung")]
		public DateTime DateChange
		{
			get { return _dateChange; }
			set { _dateChange = value; }
		}

		[Category("Eingaben")]
		[Description("Name des bearbeitenden Ingenieurs")]
		public string User
		{
			get { return _user; }
			set { _user = value; }
		}

		[Category("Eingaben")]
		[Description("Kürzel für das Land - also de, at, uk ...")]
		public LandesCode NormId
		{
			get { return _normId; }
			set { _normId = value; }
		}

		#endregion

		/// <summary>
		/// ctor
		/// </summary>
		public ProjectObj()
		{
			Name = Defaults.StringTable.TextEntry63();
			Rem = Defaults.StringTable.TextEntry24();
			Number = Defaults.StringTable.TextEntry64();
			// DateTime.Today carries no time part, and both dates get the same value. Nothing in
			// this class updates DateChange when other properties change.
			DateStart = DateTime.Today;
			DateChange = DateTime.Today;
			User = Defaults.StringTable.TextEntry65();
			// Only de is set here. Any other LandesCode value must be assigned after construction.
			NormId = LandesCode.de;
		}

		#region "private Variablen"

		private string _name;

		private string _bemerkung;

		private string _number;

		private DateTime _dateStart;

		private DateTime _dateChange;

		private string _user;

		private LandesCode _normId;

		#endregion
	}

	#endregion
}
