/*
 * Contract for any response that carries an array of EhBoxException entries.
 */
namespace FentaVo.eHealthBox.FentaVo.DTO
{
    public interface IResponseWithExceptions
    {
        EhBoxException[] Exceptions { get; set; }
    }
}
