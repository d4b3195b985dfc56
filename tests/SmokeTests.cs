using Xunit;
public class SmokeTests { [Fact] public void Runs() { Assert.Equal(4, Builder.Base.Def.Rotation.R0 + 4); } }
