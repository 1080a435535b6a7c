using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.IdentityModel.Tokens;
using Restuarent_REST_APIs.DbClasses;
using Restuarent_REST_APIs.Interfaces;
using Restuarent_REST_APIs.Repository;
using System.Text;
using Restuarent_REST_APIs.Model;
using Restuarent_REST_APIs.service;

var builder = WebApplication.CreateBuilder(args);
//  ///  Strat Authentication part
var AppSettingsSection = builder.Configuration.GetSection("AppSettings");
builder.Services.Configure<Auth_AppSettings>(AppSettingsSection);
var AppSetting = AppSettingsSection.Get<Auth_AppSettings>();
// This throws at startup if the AppSettings section or its Key is missing. AauthenticateService
// must sign with these same bytes, or every token fails validation.
var Key = Encoding.ASCII.GetBytes(AppSetting.Key);
builder.Services.AddAuthentication(au => { au.DefaultAuthenticateScheme = JwtBearerDefaults.AuthenticationScheme; au.DefaultChallengeScheme = JwtBearerDefaults.AuthenticationScheme; }).AddJwtBearer(jwt =>
{
    jwt.RequireHttpsMetadata=false;
    jwt.SaveToken = true;
    // Only the signature and lifetime are checked, not issuer or audience. Any token signed with
    // Key is accepted.
    jwt.TokenValidationParameters = new TokenValidationParameters
    {
        ValidateIssuerSigningKey = true,
        IssuerSigningKey = new SymmetricSecurityKey(Key),
        ValidateIssuer = false,
        ValidateAudience = false
    };
});

//  ///  End Authentication part


builder.Services.AddControllers();
// Learn more about configuring Swagger/OpenAPI at https://aka.ms/aspnetcore/swashbuckle
builder.Services.AddEndpointsApiExplorer();
builder.Services.AddSwaggerGen();
builder.Services.AddDbContext<DbTables>(opt => opt.UseSqlServer(builder.Configuration.GetConnectionString("DatabaseConnection")));  // addDb  khd kay db connection set krta 
                                                                                                                             // And ye connection string hum appsetting.json sy uthatay hein or jo name 
                                                                                                                             // humein apnay connection string ko diya hota ha
                                                                                                                             // wohi ye Database Name jo gathar kar k iss db se connection bnata ha db table ki connection. ( Same in appseting.jsaon)
                                                                                                                             // yanay connect Db tabel to string key 

builder.Services.AddAutoMapper(AppDomain.CurrentDomain.GetAssemblies());


// Inject Dependency Injection k konsi ik class konsi ik interface k sath kam kar rahi ha
builder.Services.AddScoped<Iwaiters, SqlWaitersRepo>(); // Controller kay sath jo by interface repo chal raha ha + entry

// inject dependency for authentticatio
builder.Services.AddScoped<IAuthenticateService, AauthenticateService>();
builder.Services.AddScoped<Istaff, SqlStaffRepo>();
builder.Services.AddScoped<Ishift, SqlShiftRepo>();

// inject dependency for config table
builder.Services.AddScoped<Iappsettings, SqlAppsettingRepo>();

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    // This creates the schema from DbTables only when the database does not exist. It neither
    // applies migrations nor alters existing tables.
    scope.ServiceProvider.GetRequiredService<DbTables>().Database.EnsureCreated();
}


if (app.Environment.IsDevelopment())
{
    app.UseSwagger();
    app.UseSwaggerUI();
}

app.UseAuthentication();
app.UseRouting();
// UseAuthorization has to sit after UseRouting and before MapControllers, so that endpoint
// authorization metadata is visible to it.
app.UseAuthorization();

app.MapControllers();

app.Run();
