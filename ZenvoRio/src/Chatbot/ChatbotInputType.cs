/*
 * Lists the input toolbar modes a chatbot turn can use and the interface for sent input items,
 * which carries only an Id.
 */
namespace ZenvoRio.Chatbot
{
    public enum InputToolBarMode
    {
        DefaultInput,
        TextOnlyInput,
        PhoneNumberInput,
        SingleOptionInput,
        MultiOptionInput,
        GeneralPickerInput,
        DatePickerInput
    }

    public interface IChatbotInputType
    {
        string Id { get; set; }
    }

   
}
