/*
 * Enumerates barcode channels and reader models, both with implicit values starting at zero.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
	public enum BCChannel : int
	{
		Serial,
		KeyboardEmu,
		PubSub
	}

	public enum BarcodeReaderModel : int
	{
		DataLogic,
		Symbol,
		Adaptus,
		Argox,
		Cognex,
		StdPubSubReader, 
		DataLogicKB
	}
}
