/*
 * Stores one distance and duration result between two coordinate strings. The transport type is
 * flattened into TransportTypeCode and TransportTypeName. The nested TransportTypeEnum can supply
 * that pair but is not itself a field of the model.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;

    public class AddressDistanceQueryModel
    {
        public class TransportTypeEnum
        {
            /// <summary>
            /// Expression-bodied, so each read builds a new instance. Two reads of Car are
            /// different objects and are unequal by reference, so compare Code instead.
            /// </summary>
            public static TransportTypeEnum Car => new TransportTypeEnum(1, "Car");

            private TransportTypeEnum(int code, string name)
            {
                this.Code = code;
                this.Name = name;
            }

            public int Code { get; set; }
            public string Name { get; set; }
        }

        public Guid Id { get; set; }

        public string OriginCoordinate { get; set; }
        public string DestinationCoordinate { get; set; }

        public int TransportTypeCode { get; set; }
        public string TransportTypeName { get; set; }
        public double Duration { get; set; }
        public double Distance { get; set; }

        public DateTime LastModifiedOn { get; set; }
    }
}
