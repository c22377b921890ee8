/*
 * Holds one order as a typed DataSet of fourteen tables: the order itself, its jobs, frames and
 * frame-job links, plus dealer, customer, pick-point, recipient, retail, billing, delivery, kiosk
 * and payment records. A fresh instance builds all tables in InitClass, together with cascading
 * foreign keys and relations from order to jobs, jobs to frame-jobs, and order to frames. The
 * binary and XML deserialization paths work differently: they parse a plain DataSet, wrap each
 * known table in its typed class, merge the data in, and then call InitVars. The cached table and
 * relation fields are shared state that InitVars must re-read from the Tables and Relations
 * collections whenever those collections are rebuilt. SchemaChanged, Clone and both
 * deserialization paths do this.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace fenvavik.iDesk.Common.Data
{
	[Serializable, DebuggerStepThrough, DesignerCategory("code"), ToolboxItem(true)]
	public partial class DataSetOrder : DataSet
	{
		/// <summary>
		/// Cached typed references to the tables in base.Tables. They are set by InitClass or
		/// re-read by InitVars, and stay null when a deserialized schema lacks the table of that
		/// name.
		/// </summary>
		private ODORDERDATADataTable tableODORDERDATA;
		private ODJOBSDataTable tableODJOBS;
		private ODFRAMESJOBDataTable tableODFRAMESJOB;
		private ODFRAMESDataTable tableODFRAMES;
		private ODDEALERDATADataTable tableODDEALERDATA;
		private ODCUSTOMERDATADataTable tableODCUSTOMERDATA;
		private ODPICKPOINTDATADataTable tableODPICKPOINTDATA;
		private ODRECIPIENTDATADataTable tableODRECIPIENTDATA;
		private ODRETAILDATADataTable tableODRETAILDATA;
		private ODBILLINGDATADataTable tableODBILLINGDATA;
		private ODDELIVERYMETHODDataTable tableODDELIVERYMETHOD;
		private ODKIOSKDATADataTable tableODKIOSKDATA;
		private ODPAYMENTMETHODDataTable tableODPAYMENTMETHOD;
		private ODPAYMENTDATADataTable tableODPAYMENTDATA;
		/// <summary>
		/// Cached relations, looked up by name in InitVars. Each is null when base.Relations holds
		/// no relation of that name.
		/// </summary>
		private DataRelation relationODJOBSODFRAMESJOB;
		private DataRelation relationODORDERDATAODFRAMES;
		private DataRelation relationODORDERDATAODJOBS;

		public DataSetOrder()
		{
			this.InitClass();
			// Subscribed only after InitClass has added every table. SchemaChanged acts only on
			// removals, so later additions do not refresh the cached fields.
			CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
			base.Tables.CollectionChanged += schemaChangedHandler;
			base.Relations.CollectionChanged += schemaChangedHandler;
		}

		/// <summary>
		/// Binary deserialization constructor. It rebuilds the schema from the stored XSD string
		/// when one is present, otherwise falls back to the default layout; either way the row data
		/// comes from info afterwards.
		/// </summary>
		protected DataSetOrder(SerializationInfo info, StreamingContext context)
		{
			string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
			if (strSchema != null)
			{
				DataSet ds = new DataSet();
				XmlTextReader schemaReader = new XmlTextReader(new StringReader(strSchema));
				// A null resolver stops the schema reader from fetching any external resource
				// referenced in the stored schema text.
				schemaReader.XmlResolver = null;
				ds.ReadXmlSchema(schemaReader);
				// Each known table found in the parsed schema is wrapped in its typed class
				// through the copying constructor. A table missing from the schema is skipped, and
				// its cached field ends up null after InitVars.
				if (ds.Tables["ODORDERDATA"] != null)
				{
					base.Tables.Add(new ODORDERDATADataTable(ds.Tables["ODORDERDATA"]));
				}
				if (ds.Tables["ODJOBS"] != null)
				{
					base.Tables.Add(new ODJOBSDataTable(ds.Tables["ODJOBS"]));
				}
				if (ds.Tables["ODFRAMESJOB"] != null)
				{
					base.Tables.Add(new ODFRAMESJOBDataTable(ds.Tables["ODFRAMESJOB"]));
				}
				if (ds.Tables["ODFRAMES"] != null)
				{
					base.Tables.Add(new ODFRAMESDataTable(ds.Tables["ODFRAMES"]));
				}
				if (ds.Tables["ODDEALERDATA"] != null)
				{
					base.Tables.Add(new ODDEALERDATADataTable(ds.Tables["ODDEALERDATA"]));
				}
				if (ds.Tables["ODCUSTOMERDATA"] != null)
				{
					base.Tables.Add(new ODCUSTOMERDATADataTable(ds.Tables["ODCUSTOMERDATA"]));
				}
				if (ds.Tables["ODPICKPOINTDATA"] != null)
				{
					base.Tables.Add(new ODPICKPOINTDATADataTable(ds.Tables["ODPICKPOINTDATA"]));
				}
				if (ds.Tables["ODRECIPIENTDATA"] != null)
				{
					base.Tables.Add(new ODRECIPIENTDATADataTable(ds.Tables["ODRECIPIENTDATA"]));
				}
				if (ds.Tables["ODRETAILDATA"] != null)
				{
					base.Tables.Add(new ODRETAILDATADataTable(ds.Tables["ODRETAILDATA"]));
				}
				if (ds.Tables["ODBILLINGDATA"] != null)
				{
					base.Tables.Add(new ODBILLINGDATADataTable(ds.Tables["ODBILLINGDATA"]));
				}
				if (ds.Tables["ODDELIVERYMETHOD"] != null)
				{
					base.Tables.Add(new ODDELIVERYMETHODDataTable(ds.Tables["ODDELIVERYMETHOD"]));
				}
				if (ds.Tables["ODKIOSKDATA"] != null)
				{
					base.Tables.Add(new ODKIOSKDATADataTable(ds.Tables["ODKIOSKDATA"]));
				}
				if (ds.Tables["ODPAYMENTMETHOD"] != null)
				{
					base.Tables.Add(new ODPAYMENTMETHODDataTable(ds.Tables["ODPAYMENTMETHOD"]));
				}
				if (ds.Tables["ODPAYMENTDATA"] != null)
				{
					base.Tables.Add(new ODPAYMENTDATADataTable(ds.Tables["ODPAYMENTDATA"]));
				}
				// Dataset-wide settings are taken from the parsed schema rather than the InitClass
				// defaults, so a stored locale or case setting survives the round trip.
				base.DataSetName = ds.DataSetName;
				base.Prefix = ds.Prefix;
				base.Namespace = ds.Namespace;
				base.Locale = ds.Locale;
				base.CaseSensitive = ds.CaseSensitive;
				base.EnforceConstraints = ds.EnforceConstraints;
				// The typed tables added above carry only table-level settings. With
				// MissingSchemaAction.Add, this merge brings in their columns, constraints and
				// relations from ds; preserveChanges false lets incoming values overwrite existing
				// ones.
				base.Merge(ds, false, MissingSchemaAction.Add);
				// Must run after the merge so the cached fields and each table's column fields
				// point at the objects now in the collections.
				this.InitVars();
			}
			else
			{
				this.InitClass();
			}
			// Loads the serialized row data into the tables. It has to follow schema setup because
			// the tables must already exist to receive rows.
			base.GetSerializationData(info, context);
			CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
			base.Tables.CollectionChanged += schemaChangedHandler;
			base.Relations.CollectionChanged += schemaChangedHandler;
		}

		/// <summary>
		/// Each table property just returns the cached field. After deserialization it can be null
		/// if the stored schema had no such table.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		public ODORDERDATADataTable ODORDERDATA
		{
			get
			{
				return this.tableODORDERDATA;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ODJOBSDataTable ODJOBS
		{
			get
			{
				return this.tableODJOBS;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		public ODFRAMESJOBDataTable ODFRAMESJOB
		{
			get
			{
				return this.tableODFRAMESJOB;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ODFRAMESDataTable ODFRAMES
		{
			get
			{
				return this.tableODFRAMES;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ODDEALERDATADataTable ODDEALERDATA
		{
			get
			{
				return this.tableODDEALERDATA;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ODCUSTOMERDATADataTable ODCUSTOMERDATA
		{
			get
			{
				return this.tableODCUSTOMERDATA;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ODPICKPOINTDATADataTable ODPICKPOINTDATA
		{
			get
			{
				return this.tableODPICKPOINTDATA;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ODRECIPIENTDATADataTable ODRECIPIENTDATA
		{
			get
			{
				return this.tableODRECIPIENTDATA;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		public ODRETAILDATADataTable ODRETAILDATA
		{
			get
			{
				return this.tableODRETAILDATA;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ODBILLINGDATADataTable ODBILLINGDATA
		{
			get
			{
				return this.tableODBILLINGDATA;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		public ODDELIVERYMETHODDataTable ODDELIVERYMETHOD
		{
			get
			{
				return this.tableODDELIVERYMETHOD;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ODKIOSKDATADataTable ODKIOSKDATA
		{
			get
			{
				return this.tableODKIOSKDATA;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ODPAYMENTMETHODDataTable ODPAYMENTMETHOD
		{
			get
			{
				return this.tableODPAYMENTMETHOD;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ODPAYMENTDATADataTable ODPAYMENTDATA
		{
			get
			{
				return this.tableODPAYMENTDATA;
			}
		}

		/// <summary>
		/// The base copy holds the schema only. InitVars then points the clone's cached fields at
		/// the clone's own tables and relations, rather than leaving whatever its construction set.
		/// </summary>
		public override DataSet Clone()
		{
			DataSetOrder cln = (DataSetOrder)base.Clone();
			cln.InitVars();
			return cln;
		}

		/// <summary>
		/// Returning false keeps the Tables collection out of designer serialization; the typed
		/// table properties describe the layout instead.
		/// </summary>
		protected override bool ShouldSerializeTables()
		{
			return false;
		}

		/// <summary>
		/// Same as for Tables: the relations are built in code by InitClass, so the collection
		/// itself is not serialized.
		/// </summary>
		protected override bool ShouldSerializeRelations()
		{
			return false;
		}

		/// <summary>
		/// Reads the dataset in from XML using the same wrap-merge-InitVars sequence as the binary
		/// constructor. Reset first clears all tables and relations, which raises Remove events, so
		/// SchemaChanged nulls the cached fields before the rebuild.
		/// </summary>
		protected override void ReadXmlSerializable(XmlReader reader)
		{
			this.Reset();
			DataSet ds = new DataSet();
			// Schema and data both come from the reader. When the XML has no inline schema,
			// ReadXml infers one, so table and column types may differ from the InitClass layout.
			ds.ReadXml(reader);
			if (ds.Tables["ODORDERDATA"] != null)
			{
				base.Tables.Add(new ODORDERDATADataTable(ds.Tables["ODORDERDATA"]));
			}
			if (ds.Tables["ODJOBS"] != null)
			{
				base.Tables.Add(new ODJOBSDataTable(ds.Tables["ODJOBS"]));
			}
			if (ds.Tables["ODFRAMESJOB"] != null)
			{
				base.Tables.Add(new ODFRAMESJOBDataTable(ds.Tables["ODFRAMESJOB"]));
			}
			if (ds.Tables["ODFRAMES"] != null)
			{
				base.Tables.Add(new ODFRAMESDataTable(ds.Tables["ODFRAMES"]));
			}
			if (ds.Tables["ODDEALERDATA"] != null)
			{
				base.Tables.Add(new ODDEALERDATADataTable(ds.Tables["ODDEALERDATA"]));
			}
			if (ds.Tables["ODCUSTOMERDATA"] != null)
			{
				base.Tables.Add(new ODCUSTOMERDATADataTable(ds.Tables["ODCUSTOMERDATA"]));
			}
			if (ds.Tables["ODPICKPOINTDATA"] != null)
			{
				base.Tables.Add(new ODPICKPOINTDATADataTable(ds.Tables["ODPICKPOINTDATA"]));
			}
			if (ds.Tables["ODRECIPIENTDATA"] != null)
			{
				base.Tables.Add(new ODRECIPIENTDATADataTable(ds.Tables["ODRECIPIENTDATA"]));
			}
			if (ds.Tables["ODRETAILDATA"] != null)
			{
				base.Tables.Add(new ODRETAILDATADataTable(ds.Tables["ODRETAILDATA"]));
			}
			if (ds.Tables["ODBILLINGDATA"] != null)
			{
				base.Tables.Add(new ODBILLINGDATADataTable(ds.Tables["ODBILLINGDATA"]));
			}
			if (ds.Tables["ODDELIVERYMETHOD"] != null)
			{
				base.Tables.Add(new ODDELIVERYMETHODDataTable(ds.Tables["ODDELIVERYMETHOD"]));
			}
			if (ds.Tables["ODKIOSKDATA"] != null)
			{
				base.Tables.Add(new ODKIOSKDATADataTable(ds.Tables["ODKIOSKDATA"]));
			}
			if (ds.Tables["ODPAYMENTMETHOD"] != null)
			{
				base.Tables.Add(new ODPAYMENTMETHODDataTable(ds.Tables["ODPAYMENTMETHOD"]));
			}
			if (ds.Tables["ODPAYMENTDATA"] != null)
			{
				base.Tables.Add(new ODPAYMENTDATADataTable(ds.Tables["ODPAYMENTDATA"]));
			}
			base.DataSetName = ds.DataSetName;
			base.Prefix = ds.Prefix;
			base.Namespace = ds.Namespace;
			base.Locale = ds.Locale;
			base.CaseSensitive = ds.CaseSensitive;
			base.EnforceConstraints = ds.EnforceConstraints;
			base.Merge(ds, false, MissingSchemaAction.Add);
			this.InitVars();
		}

		/// <summary>
		/// Writes the current schema into memory and parses it back as an XmlSchema object.
		/// </summary>
		protected override XmlSchema GetSchemaSerializable()
		{
			MemoryStream stream = new MemoryStream();
			base.WriteXmlSchema(new XmlTextWriter(stream, null));
			// Rewinding to zero is required; otherwise the reader would start at the end of the
			// written schema and find nothing.
			stream.Position = 0L;
			// With a null validation handler, any schema error surfaces as an exception instead of
			// being passed to a callback.
			return XmlSchema.Read(new XmlTextReader(stream), null);
		}

		/// <summary>
		/// Re-reads every cached table and relation from the collections by name. A name that is
		/// absent yields null and skips that table's own InitVars. A table with a matching name
		/// that is not of the typed class makes the cast throw InvalidCastException.
		/// </summary>
		internal void InitVars()
		{
			this.tableODORDERDATA = (ODORDERDATADataTable)base.Tables["ODORDERDATA"];
			if (this.tableODORDERDATA != null)
			{
				this.tableODORDERDATA.InitVars();
			}
			this.tableODJOBS = (ODJOBSDataTable)base.Tables["ODJOBS"];
			if (this.tableODJOBS != null)
			{
				this.tableODJOBS.InitVars();
			}
			this.tableODFRAMESJOB = (ODFRAMESJOBDataTable)base.Tables["ODFRAMESJOB"];
			if (this.tableODFRAMESJOB != null)
			{
				this.tableODFRAMESJOB.InitVars();
			}
			this.tableODFRAMES = (ODFRAMESDataTable)base.Tables["ODFRAMES"];
			if (this.tableODFRAMES != null)
			{
				this.tableODFRAMES.InitVars();
			}
			this.tableODDEALERDATA = (ODDEALERDATADataTable)base.Tables["ODDEALERDATA"];
			if (this.tableODDEALERDATA != null)
			{
				this.tableODDEALERDATA.InitVars();
			}
			this.tableODCUSTOMERDATA = (ODCUSTOMERDATADataTable)base.Tables["ODCUSTOMERDATA"];
			if (this.tableODCUSTOMERDATA != null)
			{
				this.tableODCUSTOMERDATA.InitVars();
			}
			this.tableODPICKPOINTDATA = (ODPICKPOINTDATADataTable)base.Tables["ODPICKPOINTDATA"];
			if (this.tableODPICKPOINTDATA != null)
			{
				this.tableODPICKPOINTDATA.InitVars();
			}
			this.tableODRECIPIENTDATA = (ODRECIPIENTDATADataTable)base.Tables["ODRECIPIENTDATA"];
			if (this.tableODRECIPIENTDATA != null)
			{
				this.tableODRECIPIENTDATA.InitVars();
			}
			this.tableODRETAILDATA = (ODRETAILDATADataTable)base.Tables["ODRETAILDATA"];
			if (this.tableODRETAILDATA != null)
			{
				this.tableODRETAILDATA.InitVars();
			}
			this.tableODBILLINGDATA = (ODBILLINGDATADataTable)base.Tables["ODBILLINGDATA"];
			if (this.tableODBILLINGDATA != null)
			{
				this.tableODBILLINGDATA.InitVars();
			}
			this.tableODDELIVERYMETHOD = (ODDELIVERYMETHODDataTable)base.Tables["ODDELIVERYMETHOD"];
			if (this.tableODDELIVERYMETHOD != null)
			{
				this.tableODDELIVERYMETHOD.InitVars();
			}
			this.tableODKIOSKDATA = (ODKIOSKDATADataTable)base.Tables["ODKIOSKDATA"];
			if (this.tableODKIOSKDATA != null)
			{
				this.tableODKIOSKDATA.InitVars();
			}
			this.tableODPAYMENTMETHOD = (ODPAYMENTMETHODDataTable)base.Tables["ODPAYMENTMETHOD"];
			if (this.tableODPAYMENTMETHOD != null)
			{
				this.tableODPAYMENTMETHOD.InitVars();
			}
			this.tableODPAYMENTDATA = (ODPAYMENTDATADataTable)base.Tables["ODPAYMENTDATA"];
			if (this.tableODPAYMENTDATA != null)
			{
				this.tableODPAYMENTDATA.InitVars();
			}
			// The relation indexer returns null for a missing name, so these fields become null
			// after a deserialization whose schema lacks the relations.
			this.relationODJOBSODFRAMESJOB = base.Relations["ODJOBSODFRAMESJOB"];
			this.relationODORDERDATAODFRAMES = base.Relations["ODORDERDATAODFRAMES"];
			this.relationODORDERDATAODJOBS = base.Relations["ODORDERDATAODJOBS"];
		}

		/// <summary>
		/// Builds the default layout. All fourteen tables are created and added before any
		/// constraint, because each constraint and relation refers to columns of two tables.
		/// </summary>
		private void InitClass()
		{
			base.DataSetName = "DataSetOrder";
			base.Prefix = "";
			base.Namespace = "http://tempuri.org/DataSetOrder.xsd";
			// A fixed culture makes sorting, comparison and formatting inside the dataset
			// independent of the machine's regional settings.
			base.Locale = new CultureInfo("en-US");
			// String comparisons in filters, keys and lookups ignore case, e.g. an OrderID value
			// "a1" matches "A1".
			base.CaseSensitive = false;
			// Enforcing constraints means adding a job row whose OrderID has no matching order row
			// throws a ConstraintException.
			base.EnforceConstraints = true;
			this.tableODORDERDATA = new ODORDERDATADataTable();
			base.Tables.Add(this.tableODORDERDATA);
			this.tableODJOBS = new ODJOBSDataTable();
			base.Tables.Add(this.tableODJOBS);
			this.tableODFRAMESJOB = new ODFRAMESJOBDataTable();
			base.Tables.Add(this.tableODFRAMESJOB);
			this.tableODFRAMES = new ODFRAMESDataTable();
			base.Tables.Add(this.tableODFRAMES);
			this.tableODDEALERDATA = new ODDEALERDATADataTable();
			base.Tables.Add(this.tableODDEALERDATA);
			this.tableODCUSTOMERDATA = new ODCUSTOMERDATADataTable();
			base.Tables.Add(this.tableODCUSTOMERDATA);
			this.tableODPICKPOINTDATA = new ODPICKPOINTDATADataTable();
			base.Tables.Add(this.tableODPICKPOINTDATA);
			this.tableODRECIPIENTDATA = new ODRECIPIENTDATADataTable();
			base.Tables.Add(this.tableODRECIPIENTDATA);
			this.tableODRETAILDATA = new ODRETAILDATADataTable();
			base.Tables.Add(this.tableODRETAILDATA);
			this.tableODBILLINGDATA = new ODBILLINGDATADataTable();
			base.Tables.Add(this.tableODBILLINGDATA);
			this.tableODDELIVERYMETHOD = new ODDELIVERYMETHODDataTable();
			base.Tables.Add(this.tableODDELIVERYMETHOD);
			this.tableODKIOSKDATA = new ODKIOSKDATADataTable();
			base.Tables.Add(this.tableODKIOSKDATA);
			this.tableODPAYMENTMETHOD = new ODPAYMENTMETHODDataTable();
			base.Tables.Add(this.tableODPAYMENTMETHOD);
			this.tableODPAYMENTDATA = new ODPAYMENTDATADataTable();
			base.Tables.Add(this.tableODPAYMENTDATA);

			ForeignKeyConstraint fkc;
			// Order to jobs, keyed on OrderID. Because the delete and update rules cascade,
			// deleting or renumbering an order row carries through to its job rows.
			fkc = new ForeignKeyConstraint("ODORDERDATAODJOBS",
				new DataColumn[] { this.tableODORDERDATA.OrderIDColumn },
				new DataColumn[] { this.tableODJOBS.OrderIDColumn });
			this.tableODJOBS.Constraints.Add(fkc);
			// AcceptChanges or RejectChanges on an order row is not passed on to its job rows;
			// each table's changes are accepted or rejected on their own.
			fkc.AcceptRejectRule = AcceptRejectRule.None;
			fkc.DeleteRule = Rule.Cascade;
			fkc.UpdateRule = Rule.Cascade;

			// Jobs to frame-jobs: the job's JobID is matched against the frame-job's
			// JobInternalID, not against a column with the same name.
			fkc = new ForeignKeyConstraint("ODJOBSODFRAMESJOB",
				new DataColumn[] { this.tableODJOBS.JobIDColumn },
				new DataColumn[] { this.tableODFRAMESJOB.JobInternalIDColumn });
			this.tableODFRAMESJOB.Constraints.Add(fkc);
			fkc.AcceptRejectRule = AcceptRejectRule.None;
			fkc.DeleteRule = Rule.Cascade;
			fkc.UpdateRule = Rule.Cascade;

			// Worked example: deleting the order row with OrderID 7 removes the ODFRAMES rows with
			// OrderID 7 and the ODJOBS rows with OrderID 7. Through the jobs constraint, it also
			// removes ODFRAMESJOB rows whose JobInternalID equals a deleted job's JobID.
			fkc = new ForeignKeyConstraint("ODORDERDATAODFRAMES",
				new DataColumn[] { this.tableODORDERDATA.OrderIDColumn },
				new DataColumn[] { this.tableODFRAMES.OrderIDColumn });
			this.tableODFRAMES.Constraints.Add(fkc);
			fkc.AcceptRejectRule = AcceptRejectRule.None;
			fkc.DeleteRule = Rule.Cascade;
			fkc.UpdateRule = Rule.Cascade;

			// The relations are created with createConstraints false, so they add no constraints
			// of their own. They serve for parent-child navigation, while the delete and update
			// rules come from the three constraints above.
			this.relationODJOBSODFRAMESJOB = new DataRelation("ODJOBSODFRAMESJOB",
				new DataColumn[] { this.tableODJOBS.JobIDColumn },
				new DataColumn[] { this.tableODFRAMESJOB.JobInternalIDColumn }, false);
			base.Relations.Add(this.relationODJOBSODFRAMESJOB);
			this.relationODORDERDATAODFRAMES = new DataRelation("ODORDERDATAODFRAMES",
				new DataColumn[] { this.tableODORDERDATA.OrderIDColumn },
				new DataColumn[] { this.tableODFRAMES.OrderIDColumn }, false);
			base.Relations.Add(this.relationODORDERDATAODFRAMES);
			this.relationODORDERDATAODJOBS = new DataRelation("ODORDERDATAODJOBS",
				new DataColumn[] { this.tableODORDERDATA.OrderIDColumn },
				new DataColumn[] { this.tableODJOBS.OrderIDColumn }, false);
			base.Relations.Add(this.relationODORDERDATAODJOBS);
		}

		/// <summary>
		/// A private ShouldSerialize method named after a property tells component-model
		/// serialization whether to persist that property. Returning false here and below keeps
		/// every table property out of it.
		/// </summary>
		private bool ShouldSerializeODORDERDATA()
		{
			return false;
		}

		private bool ShouldSerializeODJOBS()
		{
			return false;
		}

		private bool ShouldSerializeODFRAMESJOB()
		{
			return false;
		}

		private bool ShouldSerializeODFRAMES()
		{
			return false;
		}

		private bool ShouldSerializeODDEALERDATA()
		{
			return false;
		}

		private bool ShouldSerializeODCUSTOMERDATA()
		{
			return false;
		}

		private bool ShouldSerializeODPICKPOINTDATA()
		{
			return false;
		}

		private bool ShouldSerializeODRECIPIENTDATA()
		{
			return false;
		}

		private bool ShouldSerializeODRETAILDATA()
		{
			return false;
		}

		private bool ShouldSerializeODBILLINGDATA()
		{
			return false;
		}

		private bool ShouldSerializeODDELIVERYMETHOD()
		{
			return false;
		}

		private bool ShouldSerializeODKIOSKDATA()
		{
			return false;
		}

		private bool ShouldSerializeODPAYMENTMETHOD()
		{
			return false;
		}

		private bool ShouldSerializeODPAYMENTDATA()
		{
			return false;
		}

		/// <summary>
		/// Only removals, including those caused by Reset, refresh the cached fields. After an
		/// addition, the fields still refer to the previous objects until InitVars runs.
		/// </summary>
		private void SchemaChanged(object sender, CollectionChangeEventArgs e)
		{
			if (e.Action == CollectionChangeAction.Remove)
			{
				this.InitVars();
			}
		}

		[DebuggerStepThrough]
		public partial class ODORDERDATADataTable : DataTable, System.Collections.IEnumerable
		{
			/// <summary>
			/// Column objects behind the internal accessors. OrderIDColumn is the key that all
			/// three of the dataset's constraints and two of its relations are built on.
			/// </summary>
			private DataColumn columnOrderID;
			private DataColumn columnRecipientID;
			private DataColumn columnPickPointID;
			private DataColumn columnPaymentMethodID;
			private DataColumn columnDeliveryID;
			private DataColumn columnDealerID;
			private DataColumn columnCustomerID;
			private DataColumn columnBillingID;
			private DataColumn columnStatusID;
			private DataColumn columnIOFPath;
			private DataColumn columnIOFVersion;
			private DataColumn columnDealerOrderNumber;
			private DataColumn columnCreationDateAndTime;
			private DataColumn columnOrderPriceAmount;
			private DataColumn columnOrderTaxAmount;
			private DataColumn columnOrderTaxDescription;
			private DataColumn columnNumberOfJobs;
			private DataColumn columnNumberOfFrames;
			private DataColumn columnReceptionDateAndTime;
			private DataColumn columnProductionOrderNumber;
			private DataColumn columnPickOrSend;
			private DataColumn columnStatusMessage;
			private DataColumn columnProcessedDateAndTime;
			private DataColumn columnPrinted;
			private DataColumn columnPaid;
			private DataColumn columnKioskID;
			private DataColumn columnRetailID;
			private DataColumn columnSoftwareID;
			private DataColumn columnMailSended;
			private DataColumn columnPickPointKey;
			private DataColumn columnDealerOrderNumberCounter;
			private DataColumn columnDealerOrderNumberWeb;
			private DataColumn columnMachineSessionID;
			private DataColumn columnPromotionCode;
			private DataColumn columnPromotionDiscount;
			private DataColumn columnSoftwareVersion;
			private DataColumn columnEnvelopeName;
			private DataColumn columnUserID;
			private DataColumn columnPaymentDataID;
			/// <summary>
			/// Delegates for the typed row-change and row-delete events of this table.
			/// </summary>
			private ODORDERDATARowChangeEventHandler ODORDERDATARowChangingHandler;
			private ODORDERDATARowChangeEventHandler ODORDERDATARowChangedHandler;
			private ODORDERDATARowChangeEventHandler ODORDERDATARowDeletingHandler;
			private ODORDERDATARowChangeEventHandler ODORDERDATARowDeletedHandler;
			/// <summary>
			/// Always equal to the number of rows currently held in Rows, including rows marked
			/// deleted but not yet accepted.
			/// </summary>
			[DebuggerNonUserCode]
			[Browsable(false)]
			public int Count
			{
				get
				{
					return base.Rows.Count;
				}
			}
			/// <summary>
			/// Used by DataSetOrder.InitClass as the parent key column of the order-to-jobs and
			/// order-to-frames links, so it must be set before that method runs.
			/// </summary>
			[DebuggerNonUserCode]
			internal DataColumn OrderIDColumn
			{
				get
				{
					return this.columnOrderID;
				}
			}
			[DebuggerNonUserCode]
			internal DataColumn RecipientIDColumn
			{
				get
				{
					return this.columnRecipientID;
				}
			}
			[DebuggerNonUserCode]
			internal DataColumn PickPointIDColumn
			{
				get
				{
					return this.columnPickPointID;
				}
			}
			[DebuggerNonUserCode]
			internal DataColumn PaymentMethodIDColumn
			{
				get
				{
					return this.columnPaymentMethodID;
				}
			}
			[DebuggerNonUserCode]
			internal DataColumn DeliveryIDColumn
			{
				get
				{
					return this.columnDeliveryID;
				}
			}
			[DebuggerNonUserCode]
			internal DataColumn DealerIDColumn
			{
				get
				{
					return this.columnDealerID;
				}
			}
			[DebuggerNonUserCode]
			internal DataColumn CustomerIDColumn
			{
				get
				{
					return this.columnCustomerID;
				}
			}
			[DebuggerNonUserCode]
			internal DataColumn BillingIDColumn
			{
				get
				{
					return this.columnBillingID;
				}
			}
			[DebuggerNonUserCode]
			internal DataColumn StatusIDColumn
			{
				get
				{
					return this.columnStatusID;
				}
			}
			[DebuggerNonUserCode]
			internal DataColumn IOFPathColumn
			{
				get
				{
					return this.columnIOFPath;
				}
			}
			[DebuggerNonUserCode]
			internal DataColumn IOFVersionColumn
			{
				get
				{
					return this.columnIOFVersion;
				}
			}
			/// <summary>
			/// The table name must stay "ODORDERDATA", because InitVars, the deserialization paths
			/// and the constraint setup all look the table up by that exact name.
			/// </summary>
			[DebuggerNonUserCode]
			internal ODORDERDATADataTable() : base("ODORDERDATA")
			{
				this.InitClass();
			}
			/// <summary>
			/// Copies table-level settings from a parsed table whose DataSet is set, as with tables
			/// taken from ds.Tables. Case sensitivity, locale and namespace are set only where they
			/// differ from the source dataset's values; otherwise the table keeps inheriting them
			/// from whichever DataSet it joins.
			/// </summary>
			[DebuggerNonUserCode]
			internal ODORDERDATADataTable(DataTable table) : base(table.TableName)
			{
				if (table.CaseSensitive != table.DataSet.CaseSensitive)
				{
					base.CaseSensitive = table.CaseSensitive;
				}
				// Locales are compared by name; for example, "en-US" against "en-US" leaves Locale
				// inherited.
				if (table.Locale.ToString() != table.DataSet.Locale.ToString())
				{
					base.Locale = table.Locale;
				}
				if (table.Namespace != table.DataSet.Namespace)
				{
					base.Namespace = table.Namespace;
				}
				// Prefix, minimum capacity and display expression are copied unconditionally. No
				// columns or rows are copied here.
				base.Prefix = table.Prefix;
				base.MinimumCapacity = table.MinimumCapacity;
				base.DisplayExpression = table.DisplayExpression;
			}
		}
	}
}
