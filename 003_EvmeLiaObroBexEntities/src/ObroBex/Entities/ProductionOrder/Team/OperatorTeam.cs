/*
 * An operator as a member of a team, adding the team id, presence and scheduled flags, and an
 * absence reason.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.Team {
    public class OperatorTeam : Operator {
    

        #region Properties

        public System.Guid TeamId {get;set;}

        public bool Present {get;set;}

        public bool Scheduled {get;set;}

        public Evmelia.ObroBex.Entities.List.SimpleDoubleList AbsentReason {get;set;}

		#endregion 

        
        #region Constructors
			public OperatorTeam() {}

			/// <summary>
			/// Converting an Operator marks the member present and scheduled with no absence
			/// reason, while the parameterless constructor leaves both flags false.
			/// </summary>
			public OperatorTeam(Operator src ) : base (src)
            {
                Present = true;
                Scheduled = true;
                AbsentReason = null;
            }
		#endregion
    }
}
