// Stand-in for the host's SDK library UC.Common: a party of a call, known by its tel.
namespace UC.Common
{
    public class Contact
    {
        public Contact(string tel)
        {
            Tel = tel;
        }

        public string Tel { get; }

        public string DisplayName
        {
            get { return Tel; }
        }

        public string DisplayTel
        {
            get { return Tel; }
        }
    }
}
