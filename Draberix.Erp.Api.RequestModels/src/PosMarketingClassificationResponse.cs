/*
 * Output node of a marketing classification tree, linked by the nullable ParentId and a RootId;
 * Level, HasChild and HasProduct are stored values and are not computed by this class. Each node
 * also lists its product notes, each with a required flag.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
	public class PosMarketingClassificationResponse
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public Guid? ParentId { get; set; }
		public int Order { get; set; }
		public string BackgroundColor { get; set; }
		public string TextColor { get; set; }
		public bool IsFavorite { get; set; }
		public Guid RootId { get; set; }
		public int Level { get; set; }
		public bool HasChild { get; set; }
		public bool HasProduct { get; set; }
		public IEnumerable<PosMarketingClassificationProductNoteItem> ProductNotes { get; set; }

		public class PosMarketingClassificationProductNoteItem
		{
			public Guid Id { get; set; }
			public string ProductNoteName { get; set; }
			public bool IsRequired { get; set; }
		}
	}
}
