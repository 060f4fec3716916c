/*
 * Prints the chart snapshot through one lazily created PrintDocument that page setup, printing and
 * preview share, so page settings carry over to later prints. Each printed page draws the snapshot
 * at the top-left of the page graphics. Each action checks for an installed printer and shows an
 * error box when there is none.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Prints the chart snapshot.
	/// </summary>
	public sealed class Printer: IDisposable
	{	
		#region Members

		private ZALNETORChart m_chart;
		private PrintDocument document;

		#endregion

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public PrintDocument Document
		{
			get
			{
				// Created on first use, with the page handler attached once.
				if(document == null)
				{
					this.document = new PrintDocument();
					document.PrintPage += new PrintPageEventHandler(this.document_PrintPage);
				}
				return document;
			}
		}
		#endregion

		#region Constructor

		internal Printer(ZALNETORChart chart)
		{
			m_chart = chart;
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Disposes only the document, if it was created; the chart is left alone.
		/// </summary>
		public void Dispose()
		{
			if(document != null)
				document.Dispose();
		}
		#endregion

		#region public Methods

		public void PageSetup()
		{
			int numberOfPrinters = 0;
			PageSetupDialog pageSetupDialog = new PageSetupDialog();
			pageSetupDialog.Document = this.Document;
			numberOfPrinters = PrinterSettings.InstalledPrinters.Count;
			if(numberOfPrinters != 0)
				pageSetupDialog.ShowDialog();
			else
				MessageBox.Show("There is no printer installed !!!", "ERROR!!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		
		public void Print(bool isPrintDialogDisplayed)
		{
			int numberOfPrinters = 0;
			if(isPrintDialogDisplayed)
			{	
				PrintDialog printDialog = new PrintDialog();
				printDialog.Document = this.Document;
				DialogResult result = printDialog.ShowDialog();
				// Any other result cancels before the printer check.
				if(result != DialogResult.OK && result != DialogResult.Yes)
					return;
			}
				// The check follows the dialog, so the dialog can appear before the no-printer
				// error.
				numberOfPrinters = PrinterSettings.InstalledPrinters.Count;			
			if(numberOfPrinters != 0)
				this.Document.Print();
			else
				MessageBox.Show("There is no printer installed !!!", "ERROR!!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public void PrintPreview()
		{
			int numberOfPrinters = 0;
			PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
			printPreviewDialog.Document = this.Document;			
			// Mono's preview leaves its own controller on the document (.NET Framework puts the old one back)
			PrintController printController = this.Document.PrintController;
			numberOfPrinters = PrinterSettings.InstalledPrinters.Count;			
			if(numberOfPrinters != 0)
				printPreviewDialog.ShowDialog();
			else
				MessageBox.Show("There is no printer installed !!!", "ERROR!!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Restores the saved controller so later Print calls do not keep the preview's
			// controller.
			this.Document.PrintController = printController;
			printPreviewDialog.Dispose();
		}
		#endregion

		#region event handlers

		private void document_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs args)
		{
			// HasMorePages is left false, so one page is printed.
			args.Graphics.DrawImage(m_chart.Snapshot, 0, 0);
		}
		#endregion
	}
}
