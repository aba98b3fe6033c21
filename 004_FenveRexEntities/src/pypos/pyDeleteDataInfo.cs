/*
 * Records one deletion: table name, time, field value and deleted data as text.
 */
using System;
namespace FenveRex.Entities.pypos
{
	public class pyDeleteDataInfo
	{
		public string tname
		{
			get;
			set;
		}

		public System.DateTime deltime
		{
			get;
			set;
		}

		public string fieldvalue
		{
			get;
			set;
		}

		public string delData
		{
			get;
			set;
		}
	
	}
}
