using System;
using System.Text;

namespace MelteVan {
	/// <summary>
	/// Represents a search hit.
	/// </summary>
	public class FoundItem : IFoundItem {
		private bool allExpressionsHaveBeenFound;

		private FileItem sourceFile;
		private int indexValue;
		private int positionInPercentValue;
		private long positionValue;
		private DateTime timeStampValue;
		private object tagValue;

		private string subObjectName = string.Empty;
		private string classification = string.Empty;
		private string expressionValue = string.Empty;
		private string contentExcerptValue = string.Empty;
		private Encoding encodingValue = System.Text.Encoding.Default;

		#region public constructor declarations

		/// <summary>
		/// Creates an instance of this class...
		/// </summary>
		public FoundItem() {
			// Info is never null after construction, though its setter accepts null.
			sourceFile = new FileItem();
		}

		/// <summary>
		/// Creates an instance of this class...
		/// </summary>
		public FoundItem(FileItem source, string expression) {
			sourceFile = source;
			// A null source is replaced by an empty FileItem so Info can be read without a null
			// check.
			if (sourceFile == null) {
				sourceFile = new FileItem();
			}
			expressionValue = expression;
		}

		#endregion // public constructor declarations

		#region Properties

		/// <summary>
		/// Gets or sets origin of the found item.
		/// </summary>
		public FileItem Info {
			get { return sourceFile; }
			set { sourceFile = value; }
		}

		/// <summary>
		/// Gets subobjectname of the found item.
		/// </summary>
		public string SubObjectName {
			get { return subObjectName; }
			set { subObjectName = value; }
		}

		/// <summary>
		/// Gets or sets classification of the found item.
		/// </summary>
		public string Classification {
			get { return classification; }
			set { classification = value; }
		}

		/// <summary>
		/// Gets or sets the found expression.
		/// </summary>
		public string Expression {
			get { return expressionValue; }
			set { expressionValue = value; }
		}

		/// <summary>
		/// Gets or sets indicator if all expressions have been found!
		/// </summary>
		public bool AllExpressionsHaveBeenFound {
			get { return allExpressionsHaveBeenFound; }
			set { allExpressionsHaveBeenFound = value; }
		}

		/// <summary>
		/// Gets or sets encoding of the found item (valid for files only).
		/// </summary>
		public Encoding EncodingValue {
			get { return encodingValue; }
			set { encodingValue = value; }
		}

		/// <summary>
		/// Gets or sets position value of the found item (valid for files only).
		/// </summary>
		public long Position {
			get { return positionValue; }
			set { positionValue = value; }
		}

		/// <summary>
		/// Gets or sets the position of the found item in percent 
		/// </summary>
		public int PositionInPercent {
			get { return positionInPercentValue; }
			set { positionInPercentValue = value; }
		}

		/// <summary>
		/// Gets or sets content excerpt of the found item (valid for files and database fields only).
		/// </summary>
		public string ContentExcerpt {
			get { return contentExcerptValue; }
			set { contentExcerptValue = value; }
		}

		/// <summary>
		/// Gets or sets timestamp of the found item.
		/// </summary>
		public DateTime TimeStamp {
			get { return timeStampValue; }
			set { timeStampValue = value; }
		}

		/// <summary>
		/// Gets or sets the index value
		/// </summary>
		public int Index {
			get { return indexValue; }
			set { indexValue = value; }
		}

		/// <summary>
		/// Gets or sets the tag value
		/// </summary>
		public object Tag {
			get { return tagValue; }
			set { tagValue = value; }
		}

		#endregion // Properties		
	}
}
