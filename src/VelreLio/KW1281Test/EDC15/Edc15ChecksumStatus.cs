/*
 * Names the three results a checksum check can report: valid, invalid or unsupported.
 */
namespace VelreLio.KW1281Test.EDC15
{
	public enum Edc15ChecksumStatus
	{
		Valid,
		Invalid,
		Unsupported
	}
}
