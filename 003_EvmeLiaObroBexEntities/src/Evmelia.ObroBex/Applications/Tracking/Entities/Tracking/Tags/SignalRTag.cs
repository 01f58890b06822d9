/*
 * Carries a tag's name, workcenter, value as text and last change time. It is filled from a
 * TagEntity, or left at defaults by the parameterless constructor.
 */
using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.Tracking.Tags
{
    public class SignalRTag
    {
        public string Name
        {
            get;
            set;
        }

        public string Wc
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        public DateTime LastUpdate
        {
            get;
            set;
        }

        public SignalRTag(TagEntity te)
        {
            Name = te.SignalRName;
            Wc = te.Workcenter;
            Value = te.Value.ToString();
            // A missing change date becomes DateTime.MinValue.
            LastUpdate = te.DateChange.GetValueOrDefault();
        }

        public SignalRTag()
        {
        }
    }
}
