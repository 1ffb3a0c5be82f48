/*
 * Abstract root for IODD model objects; it holds a settable error message text and requires every
 * subclass to supply a name through GetName.
 */
using System;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Types;

namespace SolvoTra.IOLink.IODD.Models
{
	[Serializable]
	public abstract class AbstractModelBase_t
	{
		#region public properties
		public string ErrorMessage { get; set; }
		#endregion

		#region abstract methods
		public abstract string GetName();
		#endregion
	}
}
