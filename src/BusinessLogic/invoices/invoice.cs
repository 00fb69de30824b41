/*
 * Holds one invoice's load charges, broker details, numbering and document paths, as filled in by
 * createInvoicesNew and passed on to document creation and the database update. Two computed
 * properties split the broker address at its commas.
 */
using System;
using System.Collections.Generic;

namespace SyneRex.BusinessLogic.invoices
{
	public class invoice
	{
		public string lodNumber { get; set; }

		public string invNumber { get; set; }

		public string invDate { get; set; }

		public string invAmount { get; set; }

		public string invBroker { get; set; }

		public string invBrokerAddr { get; set; }

		public double dollarAmount { get; set; }

		/// <summary>
		/// Each read builds a different name, because the path includes DateTime.Now.Ticks.
		/// </summary>
		public string invoiceFullPath => frmELNEBEX.doc_Destination + "\\1001\\" + DateTime.Now.Ticks + "-" + invNumber + "-Invoice.pdf";

		public string invoiceFullPath_Final { get; set; }

		public List<string> invRateConsFullPath { get; set; }

		public List<string> invPODsFullPath { get; set; }

		public string combinedDocPath { get; set; }

		public string factoringStatementFullPath { get; set; }

		public string brokerStreetAddress
		{
			get
			{
				string text = "";
				// A null or empty address leaves the street empty.
				if (!string.IsNullOrEmpty(invBrokerAddr))
				{
					text = invBrokerAddr.Split(',')[0].Trim();
				}
				return text;
			}
		}

		public string brokerCityStateZip
		{
			get
			{
				string text = "";
				// Removes the street part and any leading commas, then joins the next two
				// comma-separated parts. For "12 Main St, Springfield, IL 62701" it yields
				// "Springfield, IL 62701". When fewer than two parts remain, it returns the street
				// instead.
				if (!string.IsNullOrWhiteSpace(brokerStreetAddress) && invBrokerAddr != "")
				{
					text = invBrokerAddr.Replace(brokerStreetAddress, "").Trim(',').Trim();
					string[] array = text.Split(',');
					if (array.Length > 1)
					{
						return array[0].Trim() + ", " + array[1].Trim();
					}
					return brokerStreetAddress;
				}
				return text;
			}
		}

		public bool reInvoice { get; set; }

		public DateTime loadDate { get; set; }

		public double loadAmount { get; set; }

		public double loadLumper { get; set; }

		public double loadDetention { get; set; }

		public double loadTONU { get; set; }

		public double loadOther { get; set; }

		public string loadOtherTitle { get; set; }

		public string loadDriver { get; set; }

		public string loadTruck { get; set; }

		public string loadTrailer { get; set; }

		public string loadDoNotFactor { get; set; }

		public string loadDoNotInvoice { get; set; }

		public string firstStop { get; set; }

		public string lastStop { get; set; }

		/// <summary>
		/// Stays 1 January 2000 until createInvoicesNew sets it. That method also sets
		/// reInvoiceAsRevised to "Yes" or null, replacing the "" default.
		/// </summary>
		public DateTime reInvoiceDate { get; set; } = new DateTime(2000, 1, 1);

		public string reInvoiceAsRevised { get; set; } = "";

		public string brokerInvoiceEmail { get; set; }

		public string factoringCompanyName { get; set; }
	}
}
