/*
 * Checks that the shape search accepts a user object shape but not null, and that the ID search
 * matches only the shape's own object.
 */
using Torrimex.Navsuite.UICanvas;
using Torrimex.Navsuite.VoyageControl;
using Xunit;

namespace Torrimex.Navsuite.SharedUI.Tests
{
	public class SearchTests
	{
		[Fact]
		public void SearchesMatchUserObjectShapesAndTheirID()
		{
			UserObject uo = new UserObject();
			UserObjectShape shape = new UserObjectShape(new Canvas(0), uo.ID);
			Assert.True(new UserObjectShapeSearch().Match(shape));
			Assert.False(new UserObjectShapeSearch().Match(null));
			Assert.True(new SearchByUserObjectID(uo.ID).Match(shape));
			// A second UserObject gets a fresh Guid, so its ID cannot match the shape.
			Assert.False(new SearchByUserObjectID(new UserObject().ID).Match(shape));
		}
	}
}
