/*
 * Exercises the product lists. A department picked in the home Directory lists only its products,
 * while the search page lists all of them. Typing in Searchbarn keeps the products whose names
 * start with the text, ignoring case. Clearing the text, to an empty string or to null as the
 * clear button does, brings back that page's full list.
 */
using solveto.Pages;
using Xamarin.Forms;
using Xunit;

namespace solveto.Tests
{
    public class ProductsTests
    {
        /// <summary>
        /// Every product, in the alphabetical order the search page lists them.
        /// </summary>
        static readonly string[] AllProducts =
        {
            "Bannan", "Bread", "Caffee", "Cakes", "Checken", "Cheese", "Corwasan",
            "Eggs", "Meat", "Olives", "Suger", "Tea", "Tomato", "Tuna",
        };

        [Fact]
        public void DepartmentShowsItsProductsFiltersThemAndGoesBackHome()
        {
            var phone = new Phone().LogIn();
            // Row 0 of the Directory is Grocery.
            phone.Select("LvDirectory", 0);

            Assert.IsType<D1showRoomList>(phone.Top);
            Assert.Equal("Grocery", phone.Find<Label>("showType").Text);
            Assert.Equal(new[] { "Caffee", "Suger", "Tea", "Tuna" }, phone.Rows("LVshowrooms"));

            phone.Type("Searchbarn", "T");
            // "T" keeps Tea and Tuna but drops Caffee and Suger, which hold a T only later in the
            // name, so the filter matches the start of the name.
            Assert.Equal(new[] { "Tea", "Tuna" }, phone.Rows("LVshowrooms"));

            phone.Tap("btnSearch"); // the back arrow's recognizer
            Assert.IsType<HomePage>(phone.Top);
        }

        [Theory]
        [InlineData("btnSearch")]
        [InlineData("boxSerach")]
        public void SearchShowsEveryProductAndKeepsThoseThatStartWithTheText(string from)
        {
            var phone = new Phone().LogIn();
            // The home page's btnSearch and the bottom bar's boxSerach are both expected to open
            // the same search page.
            phone.Tap(from);

            Assert.IsType<showRoomList>(phone.Top);
            Assert.Equal(AllProducts, phone.Rows("LVshowrooms"));

            phone.Type("Searchbarn", "Ch");
            // "Ch" keeps Checken and Cheese but not Caffee or Cakes.
            Assert.Equal(new[] { "Checken", "Cheese" }, phone.Rows("LVshowrooms"));

            phone.Type("Searchbarn", null); // the clear button leaves no text
            Assert.Equal(AllProducts, phone.Rows("LVshowrooms"));
        }

        [Fact]
        public void SearchIgnoresCase()
        {
            var phone = new Phone().LogIn();
            phone.Tap("boxSerach");

            // "tO" keeps Tomato although the case differs, while Tea and Tuna fail on the second
            // letter.
            phone.Type("Searchbarn", "tO");

            Assert.Equal(new[] { "Tomato" }, phone.Rows("LVshowrooms"));
        }

        [Fact]
        public void EmptySearchShowsEveryProductAgain()
        {
            var phone = new Phone().LogIn();
            // Row 2 is Fresh Products, whose five products must come back once the text is
            // cleared.
            phone.Select("LvDirectory", 2);
            phone.Type("Searchbarn", "x");
            // "x" matches no product, so the list must empty rather than keep the last results.
            Assert.Empty(phone.Rows("LVshowrooms"));

            phone.Type("Searchbarn", "");

            Assert.Equal(new[] { "Bannan", "Checken", "Eggs", "Meat", "Tomato" }, phone.Rows("LVshowrooms"));

            phone.Type("Searchbarn", null); // the clear button leaves no text
            Assert.Equal(new[] { "Bannan", "Checken", "Eggs", "Meat", "Tomato" }, phone.Rows("LVshowrooms"));
        }
    }
}
