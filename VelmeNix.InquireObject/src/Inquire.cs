/*
 * Holds one inquiry as plain data: the ordering company's details, the supplier's contact details,
 * the inquiry's number, dates, notes and terms, three yes/no flags, and a list of item rows. Every
 * text value is kept as an unchecked string, and each property simply reads or writes its backing
 * field. Rows are added with addRow, which stores a 13-column copy, and are read back through
 * TheInquireRows or the public field behind it. The class is marked serializable, so all fields,
 * including the row list, are serialized together.
 */
using System;
using System.Collections;


namespace VelmeNix.InquireObject
{
	/// <summary>
	/// Summary description for Inquire.
	/// </summary>

	[Serializable()]
	public class Inquire
	{
	
		// Beställaren
		private bool sbsmaterial , controllCertificate , certification ;

		/// <summary>
		/// Text fields start as empty strings, so a getter returns "" rather than null until its
		/// setter is called; a setter stores whatever it is given, null included.
		/// </summary>
		private System.String inquireType = "";
		private System.String companyName = "";
		private System.String handlingOfficer = ""; 
		private System.String organisationNumber = "";
		private System.String  address = "";
		private System.String  postCode = "";
		private System.String  city = "";
		private System.String  phone = "";
		private System.String  fax = "";
		private System.String  email = "";
		private System.String  www = "";
		private System.String seat = "";

		
		// Detta är leverantörens adress
        private System.String  supplierName= "";
        private System.String  supplierRef = "";   
		private System.String  supplierAddress = "";
		private System.String  supplierPostCode = "";
		private System.String  supplierCity = "";
		private System.String  supplierPhone = "";
		private System.String  supplierFax = "";
		private System.String  supplierEmail = "";
     
		/// <summary>
		/// Dates here are plain strings with no parsing or format check, so any text a caller
		/// supplies is kept as is.
		/// </summary>
		private System.String projectNumber = "";
		private System.String queryNumber = "";
		private System.String queryDate = "";
		private System.String queryNotes = "";
		private System.String wayOfTransportation = "";
		private System.String deliveryDate = "";
		private System.String deliveryConditions = "";
		private System.String paymentConditions = "";
		private System.String warrantyConditions = "";
		
		
		/// <summary>
		/// A public field holding string[] rows of exactly 13 entries each when filled through
		/// addRow; code that adds to it directly bypasses that length rule.
		/// </summary>
		public System.Collections.ArrayList theInquireRows = new ArrayList();

		/// <summary>
		/// Does nothing itself: every field gets its starting value from its initializer, and the
		/// three flags start as false.
		/// </summary>
		public Inquire()
		{}

		public System.String InquireType
		{
			get
			{
				return inquireType;
			}
			set
			{
				inquireType = value;
			}
		}

		public System.String CompanyName
		{
			get
			{
				return companyName;
			}
			set
			{
				companyName = value;
			}
		}

		public System.String HandlingOfficer
		{
			get
			{
				return handlingOfficer;
			}
			set
			{
				handlingOfficer = value;
			}
		}

		public System.String ProjectNumber
		{
			get
			{
				return projectNumber;
			}
			set
			{
				projectNumber = value;
			}
		}

		public System.String OrganisationNumber
		{
			get
			{
				return organisationNumber;
			}
			set
			{
				organisationNumber = value;
			}
		}

		/// <summary>
		/// The Company* properties back onto fields without the prefix, so CompanyAddress reads and
		/// writes the address field.
		/// </summary>
		public System.String CompanyAddress
		{
			get
			{
				return address;
			}
			set
			{
				address = value;
			}
		}
		public System.String CompanyPostCode
		{
			get
			{
				return postCode;
			}
			set
			{
				postCode = value;
			}
		}
		public System.String CompanyCity
		{
			get
			{
				return city;
			}
			set
			{
				city = value;
			}
		}

		public System.String CompanySeat
		{
			get
			{
				return seat;
			}
			set
			{
				seat = value;
			}
		}

		public System.String CompanyFax
		{
			get
			{
				return fax;
			}
			set
			{
				fax = value;
			}
		}
    
		public System.String CompanyPhone
		{
			get
			{
				return phone;
			}
			set
			{
				phone = value;
			}
		}

		public System.String CompanyEmail
		{
			get
			{
				return email;
			}
			set
			{
				email = value;
			}
		}

		public System.String CompanyWWW
		{
			get
			{
				return www;
			}
			set
			{
				www = value;
			}
		}
		
		public System.String SupplierName
		{
			get
			{
				return supplierName;
			}
			set
			{
				supplierName = value;
			}
		}

		public System.String SupplierRef
		{
			get
			{
				return supplierRef;
			}
			set
			{
				supplierRef = value;
			}
		}

		public System.String SupplierAddress
		{
			get
			{
				return supplierAddress;
			}
			set
			{
				supplierAddress = value;
			}
		}

		public System.String SupplierPostCode
		{
			get
			{
				return supplierPostCode;
			}
			set
			{
				supplierPostCode = value;
			}
		}

		public System.String SupplierCity
		{
			get
			{
				return supplierCity;
			}
			set
			{
				supplierCity = value;
			}
		}

		public System.String SupplierPhone
		{
			get
			{
				return supplierPhone;
			}
			set
			{
				supplierPhone = value;
			}
		}

		public System.String SupplierFax
		{
			get
			{
				return supplierFax;
			}
			set
			{
				supplierFax = value;
			}
		}

		public System.String SupplierEmail
		{
			get
			{
				return supplierEmail;
			}
			set
			{
				supplierEmail = value;
			}
		}

		/// <summary>
		/// The Inquire* properties use the query* fields, so InquireNumber maps to queryNumber and
		/// InquireDate to queryDate.
		/// </summary>
		public System.String InquireNumber
		{
			get
			{
				return queryNumber;
			}
			set
			{
				queryNumber = value;
			}
		}

		public System.String InquireDate
		{
			get
			{
				return queryDate;
			}
			set
			{
				queryDate = value;
			}
		}

		public System.String InquireNotes
		{
			get
			{
				return queryNotes;
			}
			set
			{
				queryNotes = value;
			}
		}

		public System.String WayOfTransportation
		{
			get
			{
				return wayOfTransportation;
			}
			set
			{
				wayOfTransportation = value;
			}
		}

		public System.String DeliveryDate
		{
			get
			{
				return deliveryDate;
			}
			set
			{
				deliveryDate = value;
			}
		}
		public System.String DeliveryConditions
		{
			get
			{
				return deliveryConditions;
			}
			set
			{
				deliveryConditions = value;
			}
		}
		public System.String PaymentConditions
		{
			get
			{
				return paymentConditions;
			}
			set
			{
				paymentConditions = value;
			}
		}
		public System.String WarrantyConditions
		{
			get
			{
				return warrantyConditions;
			}
			set
			{
				warrantyConditions = value;
			}
		}
		/// <summary>
		/// These three flags default to false and are not tied to any other field.
		/// </summary>
		public bool SBSmaterial
		{
			get
			{
				return sbsmaterial;
			}
			set
			{
				sbsmaterial = value;
			}
		}

		public bool ControllCertificate
		{
			get
			{
				return controllCertificate;
			}
			set
			{
				controllCertificate = value;
			}
		}

		public bool Certification
		{
			get
			{
				return certification;
			}
			set
			{
				certification = value;
			}
		}

		/// <summary>
		/// Expects an array of at least 13 strings. For a 15-element array, indices 0 to 12 are
		/// stored and the last two are dropped. For a 10-element array, reading row[10] throws
		/// IndexOutOfRangeException and nothing is added. A null row throws before anything is
		/// stored.
		/// </summary>
		public void addRow(string[] row)
		{
			// Copying into a new array means later changes to the caller's array do not alter the
			// stored row.
			string[] rows = new string[13];
			rows[0] = row[0];
			rows[1] = row[1];
			rows[2] = row[2];
			rows[3] = row[3];
			rows[4] = row[4];
			rows[5] = row[5];
			rows[6] = row[6];
			
			rows[7] = row[7];
			rows[8] = row[8];
			rows[9] = row[9];
			rows[10] = row[10];
			rows[11] = row[11];
			rows[12] = row[12];

			
			// Rows keep the order in which addRow is called, and duplicates are stored again.
			theInquireRows.Add(rows);
		}


		/// <summary>
		/// Has no setter, but it returns the same list object as theInquireRows, so callers can
		/// still change its contents.
		/// </summary>
		public System.Collections.ArrayList TheInquireRows 
		{
			get
			{
				return theInquireRows;
			}
		}

	}
}
