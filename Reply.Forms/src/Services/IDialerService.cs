/*
 * Platform abstraction for dialing a phone number passed as a string.
 */
namespace Reply.Forms.Services
{
    public interface IDialerService
    {

        void Dial(string number);

    }
}
