// Example: asks the licence server at the given URL whether it is a test server, then activates and
// verifies a licence.
// Usage: dotnet run --project example -- http://127.0.0.1:5088/ DOG-NO REGISTER-CODE
using JalviTec;
using JalviTec.DogSdk;
using JalviTec.DogSdk.Dtos;
using JalviTec.DogSdk.Providers;

var config = DogConstants.DefaultApiConfigTest;
config.HostUrl = args[0];
var provider = new DogsProvider(config);

Print("IsTest", provider.IsTest());
Print("Active", provider.Active(new ActiveDto { DogNo = args[1], RegisterCode = args[2] }));
Print("Verify", provider.Verify(new VerifyDto { DogNo = args[1], RegisterCode = args[2] }));

static void Print<T>(string call, ApiModel<T> answer)
{
    Console.WriteLine($"{call}: Code={answer.Code} Msg={answer.Msg} Content={answer.Content.ToJsonString()}");
}
